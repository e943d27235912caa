/*
 * Gives derived classes a deep copy by round-tripping the runtime type through XmlSerializer in
 * memory; only members XmlSerializer writes and reads carry over.
 */
namespace MachiCharTool.Data
{
	using System.IO;
	using System.Xml.Serialization;

	/// <summary>
	/// XmlSerializerで複製可能な抽象クラス。
	/// </summary>
	public abstract class SerializeDataBase
	{
		/// <summary>
		/// MemoryStreamにシリアライズし、それをデシリアライズしてディープコピーを作成する。
		///
		/// MachiCharDataでオーバーライドしているのでMachiCharData以外で使う場合は注意すること。
		/// </summary>
		/// <returns>ディープコピーされたこのクラスのオブジェクト</returns>
		public virtual object Clone()
		{
			object clone;

			using( MemoryStream stream = new MemoryStream() )
			{
				XmlSerializer serializer = new XmlSerializer( this.GetType() );
				serializer.Serialize( stream, this );
				// Rewind so Deserialize reads from the start of what was just written.
				stream.Position = 0;
				clone = serializer.Deserialize( stream );
			}

			return clone;
		}
	}
}
