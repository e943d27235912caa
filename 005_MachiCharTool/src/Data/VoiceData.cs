/*
 * Groups the parameter and fixed_phrase elements, both created by the constructor. Validation
 * passes the shared root and checker to each part that is not null, Parameter first, so a part set
 * to null is skipped.
 */
namespace MachiCharTool.Data
{
	using System.Xml.Serialization;
	
	using MachiCharTool.Common;
	using MachiCharTool.Messages;
	using MachiCharTool.Exceptions;
	
	public class VoiceData : SerializeDataBase
	{
		/// <summary>パラメータ</summary>
		[XmlElement( "parameter", Order = 1 )]
		public Parameter Parameter { get; set; }

		/// <summary>定型句</summary>
		[XmlElement( "fixed_phrase", Order = 2 )]
		public FixedPhrase FixedPhrase { get; set; }

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public VoiceData()
		{
			this.Parameter = new Parameter();
			this.FixedPhrase = new FixedPhrase();
		}
		
		public void Validation( MachiCharData root, ErrorChecker checker )
		{
			if( this.Parameter != null )
			{
				this.Parameter.Validation( root, checker );
			}
			
			if( this.FixedPhrase != null )
			{
				this.FixedPhrase.Validation( root, checker );
			}
		}
	}
}
