/*
 * Edits one popup: an image file, a text color and a multi-line text, with an image thumbnail and
 * a color swatch. Setting EditData copies the popup's four fields into a working object and fills
 * the controls. Changing the image, the color or the text marks the editor modified.
 * DataSaveNotify checks the input, writes the control values into the copy, clears the flag and
 * raises SaveEvent. The static CheckImageFile is also used by MascotEdit to check added images
 * against the header format. Entering the text box raises ChangeEmojiInput_popupEdit so the host
 * can target emoji input at EmojiInputControlPopupEdit.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

using ControlLibrary.Common;
using MachiCharTool.Common;
using MachiCharTool.Data;
using Message = MachiCharTool.Messages.Message;

namespace MachiCharTool.Controls.Popup
{
	/// <summary>
	/// ポップアップ編集画面クラス.
	/// </summary>
	public class PopupEdit : TabItemControl
	{
#region フィールド
		/// <summary>
		/// 編集中のポップアップデータ（保存されるまで元データとは別のコピー）.
		/// </summary>
		private PopupData editData;

		/// <summary>
		/// 未保存の変更があるかどうか.
		/// </summary>
		private bool modifiedFlag;

		/// <summary>
		/// デザイナ用コンテナ.
		/// </summary>
		private IContainer components = null;
#endregion

#region イベント
		/// <summary>
		/// 保存されたときに発生するイベント.
		/// </summary>
		public event EventHandler SaveEvent;

		/// <summary>
		/// 文章の入力欄が選択されたときに発生するイベント.
		/// </summary>
		public event EventHandler ChangeEmojiInput_popupEdit;
#endregion

#region コンストラクタ
		/// <summary>
		/// コンストラクタ
		/// </summary>
		public PopupEdit()
		{
			this.InitializeComponent();
		}
#endregion

#region プロパティ
		/// <summary>
		/// 編集するポップアップデータ.
		/// 設定時はコピーを編集し、保存後に取得するとそのコピーが返る.
		/// </summary>
		public PopupData EditData
		{
			get { return this.editData; }
			set
			{
				// Working copy of the four fields, updated on save.
				this.editData = new PopupData() { SerialNo = value.SerialNo, Image = value.Image, Color = value.Color, Text = value.Text };
				this.SetImage(value.Image);
				this.pnlColor.BackColor = MachiCharMethod.GetColorData(value.Color);
				// Stored text uses "\n" and the multi-line TextBox needs "\r\n". Setting Text
				// raises TextChanged, which calls Modified and sets the flag. The flag assignment
				// that follows overrides that, so it must stay last.
				this.txtText.Text = (value.Text ?? string.Empty).Replace("\n", "\r\n");
				// 未登録（新規）のデータは保存されるまで変更ありとする
				this.modifiedFlag = !DataManager.Instance.EditCharData.Detail.PopupData.Contains(value);
			}
		}

		/// <summary>
		/// 未保存の変更があるかどうか.
		/// </summary>
		public bool ModifiedFlag
		{
			get { return this.modifiedFlag; }
		}

		/// <summary>
		/// 絵文字を入力する文章の入力欄.
		/// </summary>
		public Control EmojiInputControlPopupEdit
		{
			get { return this.txtText; }
		}
#endregion

#region イベントハンドラ
		/// <summary>
		/// 画像の参照ボタン.
		/// </summary>
		private void btnRefer_Click(object sender, EventArgs e)
		{
			OpenFileDialog fd = new OpenFileDialog();
			// Only files of the format chosen in the header are offered.
			fd.Filter = DataManager.Instance.EditCharData.Header.Format == XmlConstData.IMAGE_FORMAT_GIF ? MachiCharDef.REFER_GIFFILE_FILTER : MachiCharDef.REFER_PNGFILE_FILTER;
			if (MachiCharMethod.ShowFileDialog(fd) != DialogResult.OK)
			{
				return;
			}

			// CheckImageFile shows its own error, so a rejected file only returns here.
			if (!CheckImageFile(fd.FileName))
			{
				return;
			}

			this.SetImage(fd.FileName);
			// Passing sender and e lets the click share the same modified path as TextChanged.
			this.Modified(sender, e);
		}

		/// <summary>
		/// 文字色の選択ボタン.
		/// </summary>
		private void btnColor_Click(object sender, EventArgs e)
		{
			// The dialog opens on the current swatch color.
			ColorDialog cd = new ColorDialog() { Color = this.pnlColor.BackColor };
			if (cd.ShowDialog(MachiCharMethod.TargetForm) == DialogResult.OK)
			{
				this.pnlColor.BackColor = cd.Color;
				this.Modified(sender, e);
			}
		}

		/// <summary>
		/// 文章の入力欄が選択されたとき.
		/// </summary>
		private void txtText_Enter(object sender, EventArgs e)
		{
			if (this.ChangeEmojiInput_popupEdit != null)
			{
				// The host uses this to point emoji input at txtText.
				this.ChangeEmojiInput_popupEdit(this, new EventArgs());
			}
		}

		/// <summary>
		/// 保存ボタン.
		/// </summary>
		private void btnSave_Click(object sender, EventArgs e)
		{
			this.DataSaveNotify();
		}

		/// <summary>
		/// 編集されたとき.
		/// </summary>
		private void Modified(object sender, EventArgs e)
		{
			this.modifiedFlag = true;
			this.OnDataChanged(null);
		}
#endregion

#region メソッド
		/// <summary>
		/// 入力内容をチェックして保存し、保存イベントを発生させる.
		/// </summary>
		/// <returns>エラー判定結果（エラーならfalse,正常ならtrue）</returns>
		public bool DataSaveNotify()
		{
			// Line endings go back to "\n" before the checks and before storing.
			string text = this.txtText.Text.Replace("\r\n", "\n");
			int strCount;
			string message = null;
			// Checks run in order: image set, line count, then character count. The first failure
			// gives the message shown.
			if (string.IsNullOrEmpty(this.txtImage.Text))
			{
				message = Message.ERRMSG_POP_NO_IMAGE;
			}
			else if (!ErrorCheckUtil.CheckPopTextLines(text))
			{
				message = Message.ERRMSG_POP_LINE_OVER;
			}
			else if (!ErrorCheckUtil.CheckPopTextStrings(text, out strCount))
			{
				// strCount comes from CheckPopTextStrings and is placed into the error message.
				message = string.Format(Message.ERRMSG_POP_STR_OVER, strCount);
			}
			if (null != message)
			{
				MachiCharMethod.ShowMessageBox(message, Message.MSG_TITLE_ERROR, MessageBoxButtons.OK, MessageBoxIcon.Error);
				return false;
			}

			Color color = this.pnlColor.BackColor;
			this.editData.Image = this.txtImage.Text;
			// Writes RGB as hex and drops alpha. For example, R=255, G=0, B=128 gives "#FF0080".
			this.editData.Color = string.Format("#{0:X2}{1:X2}{2:X2}", color.R, color.G, color.B);
			// Empty text is stored as null.
			this.editData.Text = 0 < text.Length ? text : null;
			this.modifiedFlag = false;
			if (this.SaveEvent != null)
			{
				this.SaveEvent(this, new EventArgs());
			}
			this.OnDataChanged(null);
			return true;
		}

		/// <summary>
		/// ヘッダの形式（GIF/PNG）に合う画像ファイルかどうかをチェックし、合わなければエラーを表示する.
		/// </summary>
		/// <returns>設定できる場合はtrue</returns>
		public static bool CheckImageFile(string fileName)
		{
			// 0 selects the GIF check and message. Any other header format uses 1 and the PNG
			// message.
			int format = DataManager.Instance.EditCharData.Header.Format == XmlConstData.IMAGE_FORMAT_GIF ? 0 : 1;
			string message = null;
			// The file name is checked before the file format. Only the first failing check is
			// reported.
			if (!ErrorCheckUtil.CheckPicMultibyteFileName(fileName))
			{
				message = Message.ERRMSG_MULTIBYTE_FILE_NAME;
			}
			else if (!ErrorCheckUtil.CheckPicFormat(format, fileName))
			{
				message = format == 0 ? Message.ERRMSG_NOT_GIF_FILE : Message.ERRMSG_NOT_PNG_FILE;
			}
			if (null != message)
			{
				MachiCharMethod.ShowMessageBox(message, Message.MSG_TITLE_ERROR, MessageBoxButtons.OK, MessageBoxIcon.Error);
				return false;
			}
			return true;
		}

		/// <summary>
		/// 画像ファイル名と縮小表示を設定する.
		/// </summary>
		private void SetImage(string fileName)
		{
			this.txtImage.Text = fileName;
			// A missing file, or a null name, leaves the thumbnail empty.
			this.picImage.Image = File.Exists(fileName) ? ImageLoader.LoadFromFile(fileName, false) : null;
		}
#endregion

#region デザイナ
		/// <summary>
		/// 使用中のリソースをすべてクリーンアップします。
		/// </summary>
		/// <param name="disposing">マネージ リソースが破棄される場合 true</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Created in InitializeComponent. txtImage is read-only, so only btnRefer and SetImage
		/// change the image path.
		/// </summary>
		private Label lblImage;
		private TextBox txtImage;
		private Button btnRefer;
		private PictureBox picImage;
		private Label lblColor;
		private Panel pnlColor;
		private Button btnColor;
		private Label lblText;
		private TextBox txtText;
		private Button btnSave;

		/// <summary>
		/// デザイナ サポートに必要なメソッド
		/// </summary>
		private void InitializeComponent()
		{
			ComponentResourceManager resources = new ComponentResourceManager(typeof(PopupEdit));
			this.lblImage = new System.Windows.Forms.Label();
			this.txtImage = new System.Windows.Forms.TextBox();
			this.btnRefer = new System.Windows.Forms.Button();
			this.picImage = new System.Windows.Forms.PictureBox();
			this.lblColor = new System.Windows.Forms.Label();
			this.pnlColor = new System.Windows.Forms.Panel();
			this.btnColor = new System.Windows.Forms.Button();
			this.lblText = new System.Windows.Forms.Label();
			this.txtText = new System.Windows.Forms.TextBox();
			this.btnSave = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// lblImage
			// 
			resources.ApplyResources(this.lblImage, "lblImage");
			this.lblImage.Name = "lblImage";
			// 
			// txtImage
			// 
			resources.ApplyResources(this.txtImage, "txtImage");
			this.txtImage.Name = "txtImage";
			this.txtImage.ReadOnly = true;
			// 
			// btnRefer
			// 
			resources.ApplyResources(this.btnRefer, "btnRefer");
			this.btnRefer.Name = "btnRefer";
			this.btnRefer.UseVisualStyleBackColor = true;
			this.btnRefer.Click += new System.EventHandler(this.btnRefer_Click);
			// 
			// picImage
			// 
			resources.ApplyResources(this.picImage, "picImage");
			this.picImage.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.picImage.Name = "picImage";
			this.picImage.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
			this.picImage.TabStop = false;
			// 
			// lblColor
			// 
			resources.ApplyResources(this.lblColor, "lblColor");
			this.lblColor.Name = "lblColor";
			// 
			// pnlColor
			// 
			resources.ApplyResources(this.pnlColor, "pnlColor");
			this.pnlColor.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pnlColor.Name = "pnlColor";
			// 
			// btnColor
			// 
			resources.ApplyResources(this.btnColor, "btnColor");
			this.btnColor.Name = "btnColor";
			this.btnColor.UseVisualStyleBackColor = true;
			this.btnColor.Click += new System.EventHandler(this.btnColor_Click);
			// 
			// lblText
			// 
			resources.ApplyResources(this.lblText, "lblText");
			this.lblText.Name = "lblText";
			// 
			// txtText
			// 
			resources.ApplyResources(this.txtText, "txtText");
			this.txtText.Multiline = true;
			this.txtText.Name = "txtText";
			this.txtText.TextChanged += new System.EventHandler(this.Modified);
			this.txtText.Enter += new System.EventHandler(this.txtText_Enter);
			// 
			// btnSave
			// 
			resources.ApplyResources(this.btnSave, "btnSave");
			this.btnSave.Name = "btnSave";
			this.btnSave.UseVisualStyleBackColor = true;
			this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
			// 
			// PopupEdit
			// 
			this.Controls.Add(this.lblImage);
			this.Controls.Add(this.txtImage);
			this.Controls.Add(this.btnRefer);
			this.Controls.Add(this.picImage);
			this.Controls.Add(this.lblColor);
			this.Controls.Add(this.pnlColor);
			this.Controls.Add(this.btnColor);
			this.Controls.Add(this.lblText);
			this.Controls.Add(this.txtText);
			this.Controls.Add(this.btnSave);
			this.Name = "PopupEdit";
			resources.ApplyResources(this, "$this");
			this.ResumeLayout(false);
			this.PerformLayout();
		}
#endregion
	}
}
