/*
 * Holds an emoji bitmap together with its text, which is decoded once at construction.
 */
using System.Drawing;
using System.Text;

namespace MachiCharTool.Forms {
	/// <summary>
	/// 絵文字データを保持するクラス
	/// </summary>
	public class EmojiData {
		private Bitmap emoji;
		private string text;
		public Bitmap Emoji {
			get { return emoji; }
		}
		public string Text {
			get { return text; }
		}
		public EmojiData(Bitmap emoji, byte[] text) {
			this.emoji = emoji;
			// A null byte array leaves Text null rather than empty; other bytes decode as code
			// page 932 (Shift_JIS).
			if(text != null) {
				this.text = Encoding.GetEncoding(932).GetString(text);
			}
		}
	}
}
