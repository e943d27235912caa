/*
 * Plain property bag: Name, Pix_Width and Pix_Height as ints, Inch_Disp as a double, without XML
 * attributes.
 */
namespace MachiCharTool.Data
{
	using System.Xml.Serialization;

	public class PhoneData
	{
		public string Name { get; set; }

		public int Pix_Width { get; set; }

		public int Pix_Height { get; set; }

		public double Inch_Disp { get; set; }
	}
}
