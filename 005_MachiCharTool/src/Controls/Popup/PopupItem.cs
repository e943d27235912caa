/*
 * A list entry for one popup that shows a thumbnail of its image next to its text, drawn in the
 * popup's color.
 */
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using ControlLibrary.Common;
using MachiCharTool.Common;
using MachiCharTool.Data;

namespace MachiCharTool.Controls.Popup
{
	/// <summary>
	/// ポップアップのリストアイテム（画像の縮小表示と文章）.
	/// </summary>
	public class PopupItem : UserControl
	{
		/// <summary>
		/// 画像.
		/// </summary>
		private PictureBox picImage;

		/// <summary>
		/// 文章.
		/// </summary>
		private Label lblText;

		/// <summary>
		/// 表示中のポップアップデータ.
		/// </summary>
		private PopupData editData;

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public PopupItem()
		{
			picImage = new PictureBox() { Location = new Point(2, 2), Size = new Size(78, 26), SizeMode = PictureBoxSizeMode.Zoom };
			// Long text is cut with an ellipsis within the 146-pixel label.
			lblText = new Label() { Location = new Point(84, 0), Size = new Size(146, 30), TextAlign = ContentAlignment.MiddleLeft, AutoEllipsis = true };
			Controls.Add(picImage);
			Controls.Add(lblText);
			BackColor = Color.Transparent;
			Size = new Size(230, 30);
		}

		/// <summary>
		/// ポップアップデータ.
		/// </summary>
		public PopupData EditData
		{
			get { return editData; }
			set
			{
				editData = value;
				// A missing or null image path leaves the thumbnail empty.
				picImage.Image = File.Exists(value.Image) ? ImageLoader.LoadFromFile(value.Image) : null;
				lblText.Text = value.Text;
				lblText.ForeColor = MachiCharMethod.GetColorData(value.Color);
			}
		}
	}
}
