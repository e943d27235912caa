/*
 * A list entry for one mascot that shows a thumbnail of the first frame of its center image list.
 */
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using ControlLibrary.Common;
using MachiCharTool.Data;

namespace MachiCharTool.Controls.Mascot
{
	/// <summary>
	/// マスコットのリストアイテム（中央画像の先頭コマを縮小表示）.
	/// </summary>
	public class MascotItem : UserControl
	{
		/// <summary>
		/// 画像.
		/// </summary>
		private PictureBox picImage;

		/// <summary>
		/// 表示中のマスコットデータ.
		/// </summary>
		private MascotData editData;

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public MascotItem()
		{
			// A 40x40 thumbnail with a 2-pixel margin inside the 230x44 item.
			picImage = new PictureBox() { Location = new Point(2, 2), Size = new Size(40, 40), SizeMode = PictureBoxSizeMode.Zoom };
			Controls.Add(picImage);
			BackColor = Color.Transparent;
			Size = new Size(230, 44);
		}

		/// <summary>
		/// マスコットデータ.
		/// </summary>
		public MascotData EditData
		{
			get { return editData; }
			set
			{
				editData = value;
				MascotData.Animation.Center center = value.AnimationInfo.center;
				// If there is no center list or it is empty, file is null. File.Exists(null)
				// returns false, so the thumbnail is cleared.
				string file = (null != center && 0 < center.ImageList.Count) ? center.ImageList[0] : null;
				picImage.Image = File.Exists(file) ? ImageLoader.LoadFromFile(file) : null;
			}
		}
	}
}
