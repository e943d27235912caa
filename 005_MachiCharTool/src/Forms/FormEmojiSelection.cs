/*
 * Shows a grid of emoji buttons built from two static tables and inserts the text of the clicked
 * emoji into a text control the caller supplies. The constructor first creates the controls. It
 * then places one button per table entry into two panels; each button keeps its EmojiData in Tag,
 * and all buttons share one click handler. On a click, the handler records the selection, splices
 * the emoji's Text into inputControl at the caret through EmojiInputSet, and moves the caret to
 * just after the inserted text. The caller must assign inputControl before any click; otherwise an
 * error box is shown. The static TextToEmojiData maps a text value back to its entry by searching
 * the same tables, normal first and extended second.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using ControlLibrary.Forms;
using MachiCharTool.Messages;
using MachiCharTool.Properties;
using Message = MachiCharTool.Messages.Message;

namespace MachiCharTool.Forms {
	public partial class FormEmojiSelection : Form {

		#region コンストラクタ

		/// <summary>
		/// Builds the dialog. The panels and group boxes exist only once InitializeComponents has
		/// run, so the two SetEmojiToPanel calls must follow it. The static tables are already
		/// filled by their field initializers before this constructor can use them.
		/// </summary>
		public FormEmojiSelection() {
			this.InitializeComponents();
			// NormalEmoji has 176 entries, so at 16 buttons per row it fills exactly 11 rows.
			this.SetEmojiToPanel( this.pnlNormal, NormalEmoji );
			// ExtEmoji has 76 entries, which gives 4 full rows of 16 plus a fifth row holding 12
			// buttons.
			this.SetEmojiToPanel( this.pnlExt, ExtEmoji );
			// The icon is set after InitializeComponents, so it replaces any icon applied from the
			// form's resources.
			base.Icon = Resources.old_machichartoolicon;
		}

		#endregion  // コンストラクタ

		#region メソッド

		/// <summary>
		/// <para>テキストを検索して一致する絵文字データを返します</para>
		/// <para>一致する絵文字データがない場合は空の絵文字データを返します</para>
		/// </summary>
		/// <param name="text">絵文字が持つテキスト値</param>
		static public EmojiData TextToEmojiData( string text ) {
			// Linear search with the first match winning. Because the normal table is scanned
			// before the extended one, a Text value present in both resolves to the normal entry.
			foreach( EmojiData data in NormalEmoji ) {
				// Compares the stored Text with the argument using ==. No trimming or case folding
				// is done, so the text must match exactly.
				if( data.Text == text ) {
					return data;
				}
				else {
					// Only skips to the next entry; the loop would do the same without it.
					continue;
				}
			}
			// The extended table is reached only when no normal entry matched.
			foreach( EmojiData data in ExtEmoji ) {
				if( data.Text == text ) {
					return data;
				}
				else {
					continue;
				}
			}
			// When nothing matches, the method returns a fresh EmojiData built from two nulls
			// instead of throwing. Callers must detect this placeholder themselves, because it is
			// not one of the table entries.
			return new EmojiData(null, null);
		}

		/// <summary>
		///   指定したパネルに指定した絵文字をセットします。 </summary>
		/// <param name="panel">表示するパネル</param>
		/// <param name="dataList">絵文字データ</param>
		private void SetEmojiToPanel( Panel panel, EmojiData[] dataList ) {

			// Grid cursor. Buttons are placed left to right in cells 25 pixels square, measured
			// from the panel's top-left corner.
			int row = 0;
			int col = 0;
			// Table order decides grid order, so reordering an array moves the buttons on screen.
			foreach( EmojiData data in dataList ) {
				// The button is built from the entry's Emoji value; what the button shows depends
				// on EmojiButton.
				var button = new EmojiButton( data.Emoji );
				// Position is column and row times 25. For example, the 18th entry (index 17) is
				// placed after 16 entries have filled row 0, so it gets col 1, row 1 and appears
				// at (25, 25).
				button.Location = new System.Drawing.Point( col * 25, row * 25 );
				// The click handler reads the entry back from Tag, so Tag must hold an EmojiData.
				// Any other object would make the cast in btnEmoji_Click throw.
				button.Tag = data;
				// Every button shares one handler, which tells them apart only by their Tag.
				button.Click += this.btnEmoji_Click;
				panel.Controls.Add( button );

				// Advances one column and wraps after the 16th, so column indexes stay in 0 to 15.
				// For example, after the 16th button col becomes 16, which resets it to 0 and
				// moves to the next row.
				col += 1;
				if( col >= 16 ) {
					row += 1;
					col = 0;
					// Falls through to the next loop iteration just as the loop's end would.
					continue;
				}
			}
		}

		#endregion  // メソッド

		#region イベントハンドラ

		/// <summary>
		///   絵文字ボタン押下時に発生するイベントの処理 </summary>
		/// <remarks>
		///   選択された絵文字を入力可能なコントロールに対して入力を行う。 </remarks>
		/// <param name="sender">
		///   絵文字ボタン</param>
		/// <param name="e">
		///   イベント引数</param>
		private void btnEmoji_Click( object sender, EventArgs e ) {
			// Records the selection before anything else. SelectedData therefore reports the
			// clicked emoji even if no control is set or insertion fails and an error box appears.
			this.selectedData = ( EmojiData )( ( EmojiButton )sender ).Tag;

			// inputControl is a public field the opener must set. When it is null, nothing is
			// inserted and an error box appears instead.
			if( this.inputControl != null ) {
				// The type checks run in order and the first match wins. Each branch casts only to
				// read and restore SelectionStart; the text splice itself goes through
				// Control.Text in EmojiInputSet.
				if( this.inputControl is SelectableTextBox ) {
					
					SelectableTextBox tbox = this.inputControl as SelectableTextBox;
					// Saves the caret position and the current length before the text is replaced,
					// so the new caret can be computed afterward.
					int startPoint = tbox.SelectionStart;
					int textSize = tbox.Text.Length;
					// Inserts at the caret. Any selected text is kept, not overwritten, because
					// only SelectionStart is passed.
					this.EmojiInputSet( tbox.SelectionStart );
					// Moves the caret past the inserted text by adding the growth in length to the
					// saved start. For example, with "abc", caret 1 and a two-character emoji
					// text, the length goes from 3 to 5, so the caret moves to 1 + 5 - 3 = 3.
					tbox.SelectionStart = startPoint + tbox.Text.Length - textSize;

				} else if( this.inputControl is TextBox ) {

					TextBox tbox = this.inputControl as TextBox;
					// Same save, insert and restore sequence as the branch above, applied to a
					// plain TextBox.
					int startPoint = tbox.SelectionStart;
					int textSize = tbox.Text.Length;
					this.EmojiInputSet( tbox.SelectionStart );
					// The caret has to be placed again because the whole Text was replaced; the
					// new position is the saved start plus the added length.
					tbox.SelectionStart = startPoint + tbox.Text.Length - textSize;

				} else if( this.inputControl is RichTextBox ) {

					RichTextBox tbox = this.inputControl as RichTextBox;
					// Same sequence for a RichTextBox. Formatting is not preserved here, since
					// EmojiInputSet rewrites plain Text.
					int startPoint = tbox.SelectionStart;
					int textSize = tbox.Text.Length;
					this.EmojiInputSet( tbox.SelectionStart );
					// Places the caret right after the inserted emoji text, using the same length
					// arithmetic as the other branches.
					tbox.SelectionStart = startPoint + tbox.Text.Length - textSize;

				} else {

					// Reached when inputControl is set to a control other than these three types;
					// no text is changed.
					MessageBox.Show( ErrorMessage.ERRMSG_FAIL_INPUT_EMOJI, Message.MSG_TITLE_ERROR, MessageBoxButtons.OK, MessageBoxIcon.Hand );

				}
			} else {

				// Reached when no input control has been assigned. The selection recorded above
				// remains readable through SelectedData.
				MessageBox.Show( ErrorMessage.ERRMSG_FAIL_INPUT_EMOJI, Message.MSG_TITLE_ERROR, MessageBoxButtons.OK, MessageBoxIcon.Hand );

			}
		}

		#endregion  // イベントハンドラ

		#region プライベートメソッド

		/// <summary>
		///   指定された開始位置の文字列の直後に、絵文字を挿入する。 </summary>
		/// <param name="selectionStart">
		///   開始位置</param>
		private void EmojiInputSet( int selectionStart ) {
			// Splices the selected emoji's Text into inputControl.Text at selectionStart. The
			// caller guarantees inputControl is not null, and selectionStart must lie between 0
			// and the text length, or Substring throws. Position 0 prepends the emoji text.
			if( selectionStart == 0 ) {
				this.inputControl.Text = this.selectedData.Text + this.inputControl.Text;
			} else if( selectionStart == this.inputControl.Text.Length ) {
				// A caret at the very end appends the emoji text after the whole existing text.
				this.inputControl.Text = this.inputControl.Text.Substring( 0, selectionStart ) + this.selectedData.Text;
			} else {
				// In the middle, the text is split at the caret and the emoji text goes between
				// the two parts. For example, "abcd" with selectionStart 2 and emoji text "XY"
				// becomes "ab" + "XY" + "cd" = "abXYcd".
				this.inputControl.Text = this.inputControl.Text.Substring( 0, selectionStart ) + this.selectedData.Text + this.inputControl.Text.Substring( selectionStart, this.inputControl.Text.Length - selectionStart );
			}

		}


		/// <summary>
		/// Closes the dialog. The last recorded selection stays in the selectedData field.
		/// </summary>
		private void btnClose_Click( object sender, EventArgs e ) {
			// Close ends the form; the emoji selected earlier can still be read through
			// SelectedData.
			this.Close();
		}
		#endregion  // プライベートメソッド
	}

	partial class FormEmojiSelection {

		/// <summary>
		///   必要なデザイナ変数です。
		/// </summary>
		private IContainer components = null;


		/// <summary>
		///   使用されているリソースに後処理を実行します。
		/// </summary>
		/// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
		protected override void Dispose( bool disposing ) {
			// components holds the tool tip created in InitializeComponents, so disposing the
			// container also releases it. The null check covers a form whose initialization never
			// created the container.
			if( disposing && ( components != null ) ) {
				components.Dispose();
			}
			// Lets the base Form release its handle and the child controls it contains, including
			// the dynamically added emoji buttons.
			base.Dispose( disposing );
		}

		#region Windows フォーム デザイナで生成されたコード

		/// <summary>
		/// <para>デザイナ サポートに必要なメソッドです。</para>
		/// <para>このメソッドの内容をコード エディタで変更しないでください。</para>
		/// </summary>
		private void InitializeComponents() {
			// The container is created first because the tool tip below is registered with it,
			// which ties the tool tip's lifetime to Dispose.
			this.components = new System.ComponentModel.Container();
			// Looks up this form's resources by type. Each ApplyResources call below copies the
			// stored settings, such as position, size and text, onto the control with the matching
			// key.
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormEmojiSelection));
			// The tool tip is created and owned by the container but is not assigned to any
			// control here.
			this.toolTip = new ToolTip( this.components );
			this.pnlNormal = new System.Windows.Forms.Panel();
			this.pnlExt = new System.Windows.Forms.Panel();
			this.boxGroup1 = new System.Windows.Forms.GroupBox();
			this.boxGroup2 = new System.Windows.Forms.GroupBox();
			this.btnClose = new System.Windows.Forms.Button();
			// Layout is suspended on both group boxes and the form, so the controls are not laid
			// out again after each property change. Every suspend is matched by a resume at the
			// end.
			this.boxGroup1.SuspendLayout();
			this.boxGroup2.SuspendLayout();
			this.SuspendLayout();
			//
			// pnlNormal
			//
			resources.ApplyResources(this.pnlNormal, "pnlNormal");
			// This is the panel that the constructor fills with the normal emoji buttons.
			this.pnlNormal.Name = "pnlNormal";
			//
			// pnlExt
			//
			resources.ApplyResources(this.pnlExt, "pnlExt");
			// This is the panel that receives the extended emoji buttons.
			this.pnlExt.Name = "pnlExt";
			//
			// boxGroup1
			//
			this.boxGroup1.Controls.Add(this.pnlNormal);
			resources.ApplyResources(this.boxGroup1, "boxGroup1");
			this.boxGroup1.Name = "boxGroup1";
			this.boxGroup1.TabStop = false;
			//
			// boxGroup2
			//
			this.boxGroup2.Controls.Add(this.pnlExt);
			resources.ApplyResources(this.boxGroup2, "boxGroup2");
			this.boxGroup2.Name = "boxGroup2";
			this.boxGroup2.TabStop = false;
			//
			// btnClose
			//
			resources.ApplyResources(this.btnClose, "btnClose");
			this.btnClose.Name = "btnClose";
			this.btnClose.UseVisualStyleBackColor = true;
			// The only statically wired handler; the emoji buttons are wired at runtime in
			// SetEmojiToPanel.
			this.btnClose.Click += new System.EventHandler( this.btnClose_Click );
			//
			// FormEmojiSelection
			//
			resources.ApplyResources(this, "$this");
			base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			base.BackColor = System.Drawing.Color.White;
			// Adds the three top-level children. The emoji panels reach the form only through
			// their group boxes.
			base.Controls.Add(this.btnClose);
			base.Controls.Add(this.boxGroup2);
			base.Controls.Add(this.boxGroup1);
			// A fixed border with no maximize or minimize buttons keeps the size taken from the
			// resources, which the fixed 25-pixel button grid relies on.
			base.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			base.MaximizeBox = false;
			base.MinimizeBox = false;
			base.Name = "FormEmojiSelection";
			// Keeps this window out of the taskbar, so it works as a helper window for the form
			// that opens it.
			base.ShowInTaskbar = false;
			// Resumes layout without forcing an immediate pass, in the reverse order of the
			// suspends above.
			this.boxGroup1.ResumeLayout(false);
			this.boxGroup2.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		/// <summary>
		/// Created with the components container and released through it in Dispose.
		/// </summary>
		private System.Windows.Forms.ToolTip toolTip;
		/// <summary>
		/// Target of the NormalEmoji buttons.
		/// </summary>
		private System.Windows.Forms.Panel pnlNormal;
		/// <summary>
		/// Target of the ExtEmoji buttons.
		/// </summary>
		private System.Windows.Forms.Panel pnlExt;
		/// <summary>
		/// Holds pnlNormal.
		/// </summary>
		private System.Windows.Forms.GroupBox boxGroup1;
		/// <summary>
		/// Holds pnlExt.
		/// </summary>
		private System.Windows.Forms.GroupBox boxGroup2;
		/// <summary>
		/// Its click closes the form.
		/// </summary>
		private Button btnClose;
		#endregion  // Windows フォーム デザイナで生成さ
	}

	public partial class FormEmojiSelection {
		#region フィールド
		/// <summary>
		/// The entry taken from the Tag of the last clicked button. It is only assigned in
		/// btnEmoji_Click, so it keeps its default value until the first click.
		/// </summary>
		private EmojiData selectedData;
		/// <summary>
		///   絵文字を直接入力するコントロール</summary>
		public Control inputControl;
		#endregion  // フィールド
		#region プロパティ
		/// <summary>
		///   選択された絵文字データを取得する。 </summary>
		public EmojiData SelectedData {
			// Read-only access for the caller. It returns the last clicked entry, whether or not
			// that entry was inserted into a control.
			get { return this.selectedData; }
		}
		#endregion  // プロパティ

		#region 通常の絵文字配置分フィールド
		/// <summary>
		///   通常の絵文字配置分フィールド </summary>
		static private EmojiData[] NormalEmoji = {
			new EmojiData(Resources.emoji_normal_1,   new byte[]{0xf8, 0x9f}),
			new EmojiData(Resources.emoji_normal_2,   new byte[]{0xf8, 0xa0}),
			new EmojiData(Resources.emoji_normal_3,   new byte[]{0xf8, 0xa1}),
			new EmojiData(Resources.emoji_normal_4,   new byte[]{0xf8, 0xa2}),
			new EmojiData(Resources.emoji_normal_5,   new byte[]{0xf8, 0xa3}),
			new EmojiData(Resources.emoji_normal_6,   new byte[]{0xf8, 0xa4}),
			new EmojiData(Resources.emoji_normal_7,   new byte[]{0xf8, 0xa5}),
			new EmojiData(Resources.emoji_normal_8,   new byte[]{0xf8, 0xa6}),
			new EmojiData(Resources.emoji_normal_9,   new byte[]{0xf8, 0xa7}),
			new EmojiData(Resources.emoji_normal_10,  new byte[]{0xf8, 0xa8}),
			new EmojiData(Resources.emoji_normal_11,  new byte[]{0xf8, 0xa9}),
			new EmojiData(Resources.emoji_normal_12,  new byte[]{0xf8, 0xaa}),
			new EmojiData(Resources.emoji_normal_13,  new byte[]{0xf8, 0xab}),
			new EmojiData(Resources.emoji_normal_14,  new byte[]{0xf8, 0xac}),
			new EmojiData(Resources.emoji_normal_15,  new byte[]{0xf8, 0xad}),
			new EmojiData(Resources.emoji_normal_16,  new byte[]{0xf8, 0xae}),
			new EmojiData(Resources.emoji_normal_17,  new byte[]{0xf8, 0xaf}),
			new EmojiData(Resources.emoji_normal_18,  new byte[]{0xf8, 0xb0}),
			new EmojiData(Resources.emoji_normal_19,  new byte[]{0xf8, 0xb1}),
			new EmojiData(Resources.emoji_normal_20,  new byte[]{0xf8, 0xb2}),
			new EmojiData(Resources.emoji_normal_21,  new byte[]{0xf8, 0xb3}),
			new EmojiData(Resources.emoji_normal_22,  new byte[]{0xf8, 0xb4}),
			new EmojiData(Resources.emoji_normal_23,  new byte[]{0xf8, 0xb5}),
			new EmojiData(Resources.emoji_normal_24,  new byte[]{0xf8, 0xb6}),
			new EmojiData(Resources.emoji_normal_25,  new byte[]{0xf8, 0xb7}),
			new EmojiData(Resources.emoji_normal_26,  new byte[]{0xf8, 0xb8}),
			new EmojiData(Resources.emoji_normal_27,  new byte[]{0xf8, 0xb9}),
			new EmojiData(Resources.emoji_normal_28,  new byte[]{0xf8, 0xba}),
			new EmojiData(Resources.emoji_normal_29,  new byte[]{0xf8, 0xbb}),
			new EmojiData(Resources.emoji_normal_30,  new byte[]{0xf8, 0xbc}),
			new EmojiData(Resources.emoji_normal_31,  new byte[]{0xf8, 0xbd}),
			new EmojiData(Resources.emoji_normal_32,  new byte[]{0xf8, 0xbe}),
			new EmojiData(Resources.emoji_normal_33,  new byte[]{0xf8, 0xbf}),
			new EmojiData(Resources.emoji_normal_34,  new byte[]{0xf8, 0xc0}),
			new EmojiData(Resources.emoji_normal_35,  new byte[]{0xf8, 0xc1}),
			new EmojiData(Resources.emoji_normal_36,  new byte[]{0xf8, 0xc2}),
			new EmojiData(Resources.emoji_normal_37,  new byte[]{0xf8, 0xc3}),
			new EmojiData(Resources.emoji_normal_38,  new byte[]{0xf8, 0xc4}),
			new EmojiData(Resources.emoji_normal_39,  new byte[]{0xf8, 0xc5}),
			new EmojiData(Resources.emoji_normal_40,  new byte[]{0xf8, 0xc6}),
			new EmojiData(Resources.emoji_normal_41,  new byte[]{0xf8, 0xc7}),
			new EmojiData(Resources.emoji_normal_42,  new byte[]{0xf8, 0xc8}),
			new EmojiData(Resources.emoji_normal_43,  new byte[]{0xf8, 0xc9}),
			new EmojiData(Resources.emoji_normal_44,  new byte[]{0xf8, 0xca}),
			new EmojiData(Resources.emoji_normal_45,  new byte[]{0xf8, 0xcb}),
			new EmojiData(Resources.emoji_normal_46,  new byte[]{0xf8, 0xcc}),
			new EmojiData(Resources.emoji_normal_47,  new byte[]{0xf8, 0xcd}),
			new EmojiData(Resources.emoji_normal_48,  new byte[]{0xf8, 0xce}),
			new EmojiData(Resources.emoji_normal_49,  new byte[]{0xf8, 0xcf}),
			new EmojiData(Resources.emoji_normal_50,  new byte[]{0xf8, 0xd0}),
			new EmojiData(Resources.emoji_normal_51,  new byte[]{0xf8, 0xd1}),
			new EmojiData(Resources.emoji_normal_52,  new byte[]{0xf8, 0xd2}),
			new EmojiData(Resources.emoji_normal_53,  new byte[]{0xf8, 0xd3}),
			new EmojiData(Resources.emoji_normal_54,  new byte[]{0xf8, 0xd4}),
			new EmojiData(Resources.emoji_normal_55,  new byte[]{0xf8, 0xd5}),
			new EmojiData(Resources.emoji_normal_56,  new byte[]{0xf8, 0xd6}),
			new EmojiData(Resources.emoji_normal_57,  new byte[]{0xf8, 0xd7}),
			new EmojiData(Resources.emoji_normal_58,  new byte[]{0xf8, 0xd8}),
			new EmojiData(Resources.emoji_normal_59,  new byte[]{0xf8, 0xd9}),
			new EmojiData(Resources.emoji_normal_60,  new byte[]{0xf8, 0xda}),
			new EmojiData(Resources.emoji_normal_61,  new byte[]{0xf8, 0xdb}),
			new EmojiData(Resources.emoji_normal_62,  new byte[]{0xf8, 0xdc}),
			new EmojiData(Resources.emoji_normal_63,  new byte[]{0xf8, 0xdd}),
			new EmojiData(Resources.emoji_normal_64,  new byte[]{0xf8, 0xde}),
			new EmojiData(Resources.emoji_normal_65,  new byte[]{0xf8, 0xdf}),
			new EmojiData(Resources.emoji_normal_66,  new byte[]{0xf8, 0xe0}),
			new EmojiData(Resources.emoji_normal_67,  new byte[]{0xf8, 0xe1}),
			new EmojiData(Resources.emoji_normal_68,  new byte[]{0xf8, 0xe2}),
			new EmojiData(Resources.emoji_normal_69,  new byte[]{0xf8, 0xe3}),
			new EmojiData(Resources.emoji_normal_70,  new byte[]{0xf8, 0xe4}),
			new EmojiData(Resources.emoji_normal_71,  new byte[]{0xf8, 0xe5}),
			new EmojiData(Resources.emoji_normal_72,  new byte[]{0xf8, 0xe6}),
			new EmojiData(Resources.emoji_normal_73,  new byte[]{0xf8, 0xe7}),
			new EmojiData(Resources.emoji_normal_74,  new byte[]{0xf8, 0xe8}),
			new EmojiData(Resources.emoji_normal_75,  new byte[]{0xf8, 0xe9}),
			new EmojiData(Resources.emoji_normal_76,  new byte[]{0xf8, 0xea}),
			new EmojiData(Resources.emoji_normal_77,  new byte[]{0xf8, 0xeb}),
			new EmojiData(Resources.emoji_normal_78,  new byte[]{0xf8, 0xec}),
			new EmojiData(Resources.emoji_normal_79,  new byte[]{0xf8, 0xed}),
			new EmojiData(Resources.emoji_normal_80,  new byte[]{0xf8, 0xee}),
			new EmojiData(Resources.emoji_normal_81,  new byte[]{0xf8, 0xef}),
			new EmojiData(Resources.emoji_normal_82,  new byte[]{0xf8, 0xf0}),
			new EmojiData(Resources.emoji_normal_83,  new byte[]{0xf8, 0xf1}),
			new EmojiData(Resources.emoji_normal_84,  new byte[]{0xf8, 0xf2}),
			new EmojiData(Resources.emoji_normal_85,  new byte[]{0xf8, 0xf3}),
			new EmojiData(Resources.emoji_normal_86,  new byte[]{0xf8, 0xf4}),
			new EmojiData(Resources.emoji_normal_87,  new byte[]{0xf8, 0xf5}),
			new EmojiData(Resources.emoji_normal_88,  new byte[]{0xf8, 0xf6}),
			new EmojiData(Resources.emoji_normal_89,  new byte[]{0xf8, 0xf7}),
			new EmojiData(Resources.emoji_normal_90,  new byte[]{0xf8, 0xf8}),
			new EmojiData(Resources.emoji_normal_91,  new byte[]{0xf8, 0xf9}),
			new EmojiData(Resources.emoji_normal_92,  new byte[]{0xf8, 0xfa}),
			new EmojiData(Resources.emoji_normal_93,  new byte[]{0xf8, 0xfb}),
			new EmojiData(Resources.emoji_normal_94,  new byte[]{0xf8, 0xfc}),
			new EmojiData(Resources.emoji_normal_95,  new byte[]{0xf9, 0x40}),
			new EmojiData(Resources.emoji_normal_96,  new byte[]{0xf9, 0x41}),
			new EmojiData(Resources.emoji_normal_97,  new byte[]{0xf9, 0x42}),
			new EmojiData(Resources.emoji_normal_98,  new byte[]{0xf9, 0x43}),
			new EmojiData(Resources.emoji_normal_99,  new byte[]{0xf9, 0x44}),
			new EmojiData(Resources.emoji_normal_100, new byte[]{0xf9, 0x45}),
			new EmojiData(Resources.emoji_normal_101, new byte[]{0xf9, 0x46}),
			new EmojiData(Resources.emoji_normal_102, new byte[]{0xf9, 0x47}),
			new EmojiData(Resources.emoji_normal_103, new byte[]{0xf9, 0x48}),
			new EmojiData(Resources.emoji_normal_104, new byte[]{0xf9, 0x49}),
			new EmojiData(Resources.emoji_normal_167, new byte[]{0xf9, 0x50}),
			new EmojiData(Resources.emoji_normal_168, new byte[]{0xf9, 0x51}),
			new EmojiData(Resources.emoji_normal_169, new byte[]{0xf9, 0x52}),
			new EmojiData(Resources.emoji_normal_170, new byte[]{0xf9, 0x55}),
			new EmojiData(Resources.emoji_normal_171, new byte[]{0xf9, 0x56}),
			new EmojiData(Resources.emoji_normal_172, new byte[]{0xf9, 0x57}),
			new EmojiData(Resources.emoji_normal_173, new byte[]{0xf9, 0x5b}),
			new EmojiData(Resources.emoji_normal_174, new byte[]{0xf9, 0x5c}),
			new EmojiData(Resources.emoji_normal_175, new byte[]{0xf9, 0x5d}),
			new EmojiData(Resources.emoji_normal_176, new byte[]{0xf9, 0x5e}),
			new EmojiData(Resources.emoji_normal_105, new byte[]{0xf9, 0x72}),
			new EmojiData(Resources.emoji_normal_106, new byte[]{0xf9, 0x73}),
			new EmojiData(Resources.emoji_normal_107, new byte[]{0xf9, 0x74}),
			new EmojiData(Resources.emoji_normal_108, new byte[]{0xf9, 0x75}),
			new EmojiData(Resources.emoji_normal_109, new byte[]{0xf9, 0x76}),
			new EmojiData(Resources.emoji_normal_110, new byte[]{0xf9, 0x77}),
			new EmojiData(Resources.emoji_normal_111, new byte[]{0xf9, 0x78}),
			new EmojiData(Resources.emoji_normal_112, new byte[]{0xf9, 0x79}),
			new EmojiData(Resources.emoji_normal_113, new byte[]{0xf9, 0x7a}),
			new EmojiData(Resources.emoji_normal_114, new byte[]{0xf9, 0x7b}),
			new EmojiData(Resources.emoji_normal_115, new byte[]{0xf9, 0x7c}),
			new EmojiData(Resources.emoji_normal_116, new byte[]{0xf9, 0x7d}),
			new EmojiData(Resources.emoji_normal_117, new byte[]{0xf9, 0x7e}),
			new EmojiData(Resources.emoji_normal_118, new byte[]{0xf9, 0x80}),
			new EmojiData(Resources.emoji_normal_119, new byte[]{0xf9, 0x81}),
			new EmojiData(Resources.emoji_normal_120, new byte[]{0xf9, 0x82}),
			new EmojiData(Resources.emoji_normal_121, new byte[]{0xf9, 0x83}),
			new EmojiData(Resources.emoji_normal_122, new byte[]{0xf9, 0x84}),
			new EmojiData(Resources.emoji_normal_123, new byte[]{0xf9, 0x85}),
			new EmojiData(Resources.emoji_normal_124, new byte[]{0xf9, 0x86}),
			new EmojiData(Resources.emoji_normal_125, new byte[]{0xf9, 0x87}),
			new EmojiData(Resources.emoji_normal_126, new byte[]{0xf9, 0x88}),
			new EmojiData(Resources.emoji_normal_127, new byte[]{0xf9, 0x89}),
			new EmojiData(Resources.emoji_normal_128, new byte[]{0xf9, 0x8a}),
			new EmojiData(Resources.emoji_normal_129, new byte[]{0xf9, 0x8b}),
			new EmojiData(Resources.emoji_normal_130, new byte[]{0xf9, 0x8c}),
			new EmojiData(Resources.emoji_normal_131, new byte[]{0xf9, 0x8d}),
			new EmojiData(Resources.emoji_normal_132, new byte[]{0xf9, 0x8e}),
			new EmojiData(Resources.emoji_normal_133, new byte[]{0xf9, 0x8f}),
			new EmojiData(Resources.emoji_normal_134, new byte[]{0xf9, 0x90}),
			new EmojiData(Resources.emoji_normal_136, new byte[]{0xf9, 0x91}),
			new EmojiData(Resources.emoji_normal_137, new byte[]{0xf9, 0x92}),
			new EmojiData(Resources.emoji_normal_138, new byte[]{0xf9, 0x93}),
			new EmojiData(Resources.emoji_normal_139, new byte[]{0xf9, 0x94}),
			new EmojiData(Resources.emoji_normal_140, new byte[]{0xf9, 0x95}),
			new EmojiData(Resources.emoji_normal_141, new byte[]{0xf9, 0x96}),
			new EmojiData(Resources.emoji_normal_142, new byte[]{0xf9, 0x97}),
			new EmojiData(Resources.emoji_normal_143, new byte[]{0xf9, 0x98}),
			new EmojiData(Resources.emoji_normal_144, new byte[]{0xf9, 0x99}),
			new EmojiData(Resources.emoji_normal_145, new byte[]{0xf9, 0x9a}),
			new EmojiData(Resources.emoji_normal_146, new byte[]{0xf9, 0x9b}),
			new EmojiData(Resources.emoji_normal_147, new byte[]{0xf9, 0x9c}),
			new EmojiData(Resources.emoji_normal_148, new byte[]{0xf9, 0x9d}),
			new EmojiData(Resources.emoji_normal_149, new byte[]{0xf9, 0x9e}),
			new EmojiData(Resources.emoji_normal_150, new byte[]{0xf9, 0x9f}),
			new EmojiData(Resources.emoji_normal_151, new byte[]{0xf9, 0xa0}),
			new EmojiData(Resources.emoji_normal_152, new byte[]{0xf9, 0xa1}),
			new EmojiData(Resources.emoji_normal_153, new byte[]{0xf9, 0xa2}),
			new EmojiData(Resources.emoji_normal_154, new byte[]{0xf9, 0xa3}),
			new EmojiData(Resources.emoji_normal_155, new byte[]{0xf9, 0xa4}),
			new EmojiData(Resources.emoji_normal_156, new byte[]{0xf9, 0xa5}),
			new EmojiData(Resources.emoji_normal_157, new byte[]{0xf9, 0xa6}),
			new EmojiData(Resources.emoji_normal_158, new byte[]{0xf9, 0xa7}),
			new EmojiData(Resources.emoji_normal_159, new byte[]{0xf9, 0xa8}),
			new EmojiData(Resources.emoji_normal_160, new byte[]{0xf9, 0xa9}),
			new EmojiData(Resources.emoji_normal_161, new byte[]{0xf9, 0xaa}),
			new EmojiData(Resources.emoji_normal_162, new byte[]{0xf9, 0xab}),
			new EmojiData(Resources.emoji_normal_163, new byte[]{0xf9, 0xac}),
			new EmojiData(Resources.emoji_normal_164, new byte[]{0xf9, 0xad}),
			new EmojiData(Resources.emoji_normal_165, new byte[]{0xf9, 0xae}),
			new EmojiData(Resources.emoji_normal_166, new byte[]{0xf9, 0xaf}),
			new EmojiData(Resources.emoji_normal_135, new byte[]{0xf9, 0xb0}),
		};
		#endregion

		#region 拡張絵文字配置分フィールド
		/// <summary>
		///   拡張絵文字配置分フィールド </summary>
		static private EmojiData[] ExtEmoji = {
			new EmojiData(Resources.emoji_ext_1,  new byte[] { 0xf9, 0xb1 }),
			new EmojiData(Resources.emoji_ext_2,  new byte[] { 0xf9, 0xb2 }),
			new EmojiData(Resources.emoji_ext_3,  new byte[] { 0xf9, 0xb3 }),
			new EmojiData(Resources.emoji_ext_4,  new byte[] { 0xf9, 0xb4 }),
			new EmojiData(Resources.emoji_ext_5,  new byte[] { 0xf9, 0xb5 }),
			new EmojiData(Resources.emoji_ext_6,  new byte[] { 0xf9, 0xb6 }),
			new EmojiData(Resources.emoji_ext_7,  new byte[] { 0xf9, 0xb7 }),
			new EmojiData(Resources.emoji_ext_8,  new byte[] { 0xf9, 0xb8 }),
			new EmojiData(Resources.emoji_ext_9,  new byte[] { 0xf9, 0xb9 }),
			new EmojiData(Resources.emoji_ext_10, new byte[] { 0xf9, 0xba }),
			new EmojiData(Resources.emoji_ext_11, new byte[] { 0xf9, 0xbb }),
			new EmojiData(Resources.emoji_ext_12, new byte[] { 0xf9, 0xbc }),
			new EmojiData(Resources.emoji_ext_13, new byte[] { 0xf9, 0xbd }),
			new EmojiData(Resources.emoji_ext_14, new byte[] { 0xf9, 0xbe }),
			new EmojiData(Resources.emoji_ext_15, new byte[] { 0xf9, 0xbf }),
			new EmojiData(Resources.emoji_ext_16, new byte[] { 0xf9, 0xc0 }),
			new EmojiData(Resources.emoji_ext_17, new byte[] { 0xf9, 0xc1 }),
			new EmojiData(Resources.emoji_ext_18, new byte[] { 0xf9, 0xc2 }),
			new EmojiData(Resources.emoji_ext_19, new byte[] { 0xf9, 0xc3 }),
			new EmojiData(Resources.emoji_ext_20, new byte[] { 0xf9, 0xc4 }),
			new EmojiData(Resources.emoji_ext_21, new byte[] { 0xf9, 0xc5 }),
			new EmojiData(Resources.emoji_ext_22, new byte[] { 0xf9, 0xc6 }),
			new EmojiData(Resources.emoji_ext_23, new byte[] { 0xf9, 0xc7 }),
			new EmojiData(Resources.emoji_ext_24, new byte[] { 0xf9, 0xc8 }),
			new EmojiData(Resources.emoji_ext_25, new byte[] { 0xf9, 0xc9 }),
			new EmojiData(Resources.emoji_ext_26, new byte[] { 0xf9, 0xca }),
			new EmojiData(Resources.emoji_ext_27, new byte[] { 0xf9, 0xcb }),
			new EmojiData(Resources.emoji_ext_28, new byte[] { 0xf9, 0xcc }),
			new EmojiData(Resources.emoji_ext_29, new byte[] { 0xf9, 0xcd }),
			new EmojiData(Resources.emoji_ext_30, new byte[] { 0xf9, 0xce }),
			new EmojiData(Resources.emoji_ext_31, new byte[] { 0xf9, 0xcf }),
			new EmojiData(Resources.emoji_ext_32, new byte[] { 0xf9, 0xd0 }),
			new EmojiData(Resources.emoji_ext_33, new byte[] { 0xf9, 0xd1 }),
			new EmojiData(Resources.emoji_ext_34, new byte[] { 0xf9, 0xd2 }),
			new EmojiData(Resources.emoji_ext_35, new byte[] { 0xf9, 0xd3 }),
			new EmojiData(Resources.emoji_ext_36, new byte[] { 0xf9, 0xd4 }),
			new EmojiData(Resources.emoji_ext_37, new byte[] { 0xf9, 0xd5 }),
			new EmojiData(Resources.emoji_ext_38, new byte[] { 0xf9, 0xd6 }),
			new EmojiData(Resources.emoji_ext_39, new byte[] { 0xf9, 0xd7 }),
			new EmojiData(Resources.emoji_ext_40, new byte[] { 0xf9, 0xd8 }),
			new EmojiData(Resources.emoji_ext_41, new byte[] { 0xf9, 0xd9 }),
			new EmojiData(Resources.emoji_ext_42, new byte[] { 0xf9, 0xda }),
			new EmojiData(Resources.emoji_ext_43, new byte[] { 0xf9, 0xdb }),
			new EmojiData(Resources.emoji_ext_44, new byte[] { 0xf9, 0xdc }),
			new EmojiData(Resources.emoji_ext_45, new byte[] { 0xf9, 0xdd }),
			new EmojiData(Resources.emoji_ext_46, new byte[] { 0xf9, 0xde }),
			new EmojiData(Resources.emoji_ext_47, new byte[] { 0xf9, 0xdf }),
			new EmojiData(Resources.emoji_ext_48, new byte[] { 0xf9, 0xe0 }),
			new EmojiData(Resources.emoji_ext_49, new byte[] { 0xf9, 0xe1 }),
			new EmojiData(Resources.emoji_ext_50, new byte[] { 0xf9, 0xe2 }),
			new EmojiData(Resources.emoji_ext_51, new byte[] { 0xf9, 0xe3 }),
			new EmojiData(Resources.emoji_ext_52, new byte[] { 0xf9, 0xe4 }),
			new EmojiData(Resources.emoji_ext_53, new byte[] { 0xf9, 0xe5 }),
			new EmojiData(Resources.emoji_ext_54, new byte[] { 0xf9, 0xe6 }),
			new EmojiData(Resources.emoji_ext_55, new byte[] { 0xf9, 0xe7 }),
			new EmojiData(Resources.emoji_ext_56, new byte[] { 0xf9, 0xe8 }),
			new EmojiData(Resources.emoji_ext_57, new byte[] { 0xf9, 0xe9 }),
			new EmojiData(Resources.emoji_ext_58, new byte[] { 0xf9, 0xea }),
			new EmojiData(Resources.emoji_ext_59, new byte[] { 0xf9, 0xeb }),
			new EmojiData(Resources.emoji_ext_60, new byte[] { 0xf9, 0xec }),
			new EmojiData(Resources.emoji_ext_61, new byte[] { 0xf9, 0xed }),
			new EmojiData(Resources.emoji_ext_62, new byte[] { 0xf9, 0xee }),
			new EmojiData(Resources.emoji_ext_63, new byte[] { 0xf9, 0xef }),
			new EmojiData(Resources.emoji_ext_64, new byte[] { 0xf9, 0xf0 }),
			new EmojiData(Resources.emoji_ext_65, new byte[] { 0xf9, 0xf1 }),
			new EmojiData(Resources.emoji_ext_66, new byte[] { 0xf9, 0xf2 }),
			new EmojiData(Resources.emoji_ext_67, new byte[] { 0xf9, 0xf3 }),
			new EmojiData(Resources.emoji_ext_68, new byte[] { 0xf9, 0xf4 }),
			new EmojiData(Resources.emoji_ext_69, new byte[] { 0xf9, 0xf5 }),
			new EmojiData(Resources.emoji_ext_70, new byte[] { 0xf9, 0xf6 }),
			new EmojiData(Resources.emoji_ext_71, new byte[] { 0xf9, 0xf7 }),
			new EmojiData(Resources.emoji_ext_72, new byte[] { 0xf9, 0xf8 }),
			new EmojiData(Resources.emoji_ext_73, new byte[] { 0xf9, 0xf9 }),
			new EmojiData(Resources.emoji_ext_74, new byte[] { 0xf9, 0xfa }),
			new EmojiData(Resources.emoji_ext_75, new byte[] { 0xf9, 0xfb }),
			new EmojiData(Resources.emoji_ext_76, new byte[] { 0xf9, 0xfc }),
		};
		#endregion
	}
}
