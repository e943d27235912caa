/*
 * Builds the positioned, layered image controls that draw one emulated frame of the
 * voice-conversation screen for a given event and phone layout. GetControlList gets the mascot
 * animation frames and passes them to CreateImageControl. That method returns either a single lock
 * image or a stack of mascot, speech balloons, action bar, bottom bar, buttons and an optional
 * darkening overlay. Each size and position is a phone layout value multiplied by
 * condition.Magnification and truncated to int. ReadVoiceEvent and ReadVoiceDefaultMascot choose
 * the mascot animation data for a conversation event, falling back to one another and finally to
 * one fixed image.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

using MachiCharTool.Data;
using static MachiCharTool.Data.FixedPhrase;
using static MachiCharTool.Data.MascotDataType;
using EventData = MachiCharTool.Data.MascotDataType.EventData;
using MascotData = MachiCharTool.Data.MascotDataType.MascotData;
using MachiCharTool.Emulator.Controls;
using MachiCharTool.Emulator.Data;
using MachiCharTool.Messages;
using Message = MachiCharTool.Messages.Message;

using MachiCharTool.Common;

namespace MachiCharTool.Emulator.Creator
{
	/// <summary>
	/// 音声言語用Creatorクラス
	/// </summary>
	class ControlCreatorVoice : ControlCreator
	{
		/// <summary>
		/// 描画対象の<see cref="ImageControl"/>のリストを取得します。
		/// </summary>
		/// <param name="condition">エミュレート条件</param>
		/// <param name="data">マチキャラデータ</param>
		/// <returns><see cref="ImageControl"/>のリスト</returns>
		public override List<ImageControl> GetControlList(EmulateCondition condition, MachiCharData data)
		{
			// The frame list is built up front and passed through unchanged. CreateImageControl
			// only uses it when a mascot is drawn, which is not the case for the lock screen or
			// the two timer-expiry events.
			EventData[] mascotImageList = CreateImageList(condition, data);
			return CreateImageControl(condition, data, mascotImageList);
		}

		/// <summary>
		/// 背景の画像コントロールを返します。
		/// </summary>
		/// <param name="condition">エミュレート条件</param>
		/// <param name="data">マチキャラデータ</param>
		/// <returns>背景画像コントロール</returns>
		public override StaticImageControl GetBackGround(EmulateCondition condition, MachiCharData data)
		{
			// Only the event and display size decide the background; the character data is not
			// consulted.
			return CreateBackGroundImage(condition);
		}

		/// <summary>
		/// 暗転対象のイベントであるかを判定します。
		/// </summary>
		/// <param name="condition">エミュレート条件</param>
		/// <returns>暗転対象のイベントの時に真</returns>
		private bool IsDarkScreenEvent(EmulateCondition condition)
		{
			// Two independent checks, so either timer-expiry event yields true and every other
			// event yields false. CreateImageControl tests the same two events again to skip the
			// mascot and the balloons.
			bool isDarkScreenEvent = false;

			if (condition.Event == EmulateCondition.EventType.TIMER_EXPIRE_ANNOUNCEMENT)
			{
				isDarkScreenEvent = true;
			}
			if (condition.Event == EmulateCondition.EventType.TIMER_EXPIRE_RINGING)
			{
				isDarkScreenEvent = true;
			}

			return isDarkScreenEvent;
		}

		#region メイン画面作成用定義
		/// <summary>
		/// 背景画像コントロールを作成する
		/// </summary>
		/// <param name="condition">エミュレート条件</param>
		/// <returns>背景画像コントロール作成結果</returns>
		private StaticImageControl CreateBackGroundImage(EmulateCondition condition)
		{
			StaticImageControl backGround = new StaticImageControl();

			//背景作成
			if (condition.Event == EmulateCondition.EventType.LOCKSCREEN_DISPLAY)
			{
				// The lock screen gets its own background; every other event uses the same
				// conversation background.
				backGround.Image = MachiCharTool.Properties.Resources.noImage_hd;
			}
			else
			{
				backGround.Image = MachiCharTool.Properties.Resources.bg_concier;
			}
			backGround.Location = new Point(0, 0);
			// ZOrder 0 keeps the background beneath every other layer, the lowest of which is 1.
			backGround.ZOrder = 0;
			// The background covers the whole scaled display. For example, a 1080x1920 display at
			// magnification 0.5 gives 540x960.
			backGround.Size = new Size((int)(condition.Magnification * condition.PhoneCondition.Pix_DispSize.Width), (int)(condition.Magnification * condition.PhoneCondition.Pix_DispSize.Height));

			return backGround;
		}

		/// <summary>
		/// コンシェルアイコンコントロールを作成する
		/// </summary>
		/// <param name="condition">エミュレート条件</param>
		/// <param name="data">マチキャラデータ</param>
		/// <param name="backWidth">背景幅</param>
		/// <returns>コンシェルアイコンコントロール作成結果</returns>
		private List<ImageControl> CreateIconControls(EmulateCondition condition, MachiCharData data, int backWidth)
		{
			// backWidth arrives as the unscaled display width and is scaled once here. Every later
			// use of backWidth in this method, such as centering the microphone, already works in
			// on-screen pixels.
			backWidth = (int)(backWidth * condition.Magnification);

			List<ImageControl> iconControls = new List<ImageControl>();

			//アクションバー作成
			FlexibleImageControl actionBar = new FlexibleImageControl();
			// The action bar image comes from an embedded resource stream. No Location is set, so
			// the bar keeps its default position at the top. It spans the full scaled width and is
			// ActionBarHeight scaled high.
			System.IO.Stream actionBarStream = System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("MachiCharTool.img.actionbar.9.png");
			Bitmap actionBarBitmap = new Bitmap(actionBarStream);
			actionBar.ImageStream = actionBarStream;
			actionBar.Size = new Size(backWidth, (int)(condition.PhoneCondition.ActionBarHeight * condition.Magnification));
			actionBar.FillImageToControlSize();
			actionBar.ZOrder = 2;

			iconControls.Add(actionBar);

			//操作マスコットのコンシェルアイコン
			StaticImageControl shabetteIConcier = new StaticImageControl();
			shabetteIConcier.Image = MachiCharTool.Properties.Resources.icd_app_shabette;
			shabetteIConcier.Size = new Size((int)(condition.Magnification * condition.PhoneCondition.IconSize), (int)(condition.Magnification * condition.PhoneCondition.IconSize));
			// The icon starts at 30% of the bar height from the left and is centered vertically.
			// For example, a 56 px bar with a 40 px icon gives X = 16 and Y = (56 - 40) / 2 = 8.
			shabetteIConcier.Location = new Point((int)(actionBar.Size.Height * 0.3), (actionBar.Size.Height - ((int)(condition.Magnification * condition.PhoneCondition.IconSize))) / 2);
			shabetteIConcier.BackColor = Color.Transparent;
			shabetteIConcier.ZOrder = 3;

			iconControls.Add(shabetteIConcier);

			StaticImageControl shabetteText = new StaticImageControl();
			shabetteText.BackColor = Color.Transparent;
			shabetteText.ZOrder = 3;
			shabetteText.Text = Message.EMU_TEXT_SHABETTE;
			// The font size is in pixel units, so the text height scales directly with
			// magnification, like the images.
			shabetteText.Font = new System.Drawing.Font(shabetteText.Font.Name, condition.PhoneCondition.ActionBarTextSize * condition.Magnification, System.Drawing.GraphicsUnit.Pixel);
			// The width is estimated as one character box per character plus one spare box. For
			// example, 5 characters at text size 14 and magnification 1 give 6 × 14 = 84 px.
			shabetteText.Size = new Size((int)((shabetteText.Text.Length + 1) * condition.PhoneCondition.ActionBarTextSize * condition.Magnification), (int)(condition.PhoneCondition.ActionBarTextSize * condition.Magnification));
			// The label starts right after the icon's right edge and is centered vertically using
			// the font's line height rather than the control height.
			shabetteText.Location = new Point(shabetteIConcier.Location.X + shabetteIConcier.Size.Width, (actionBar.Size.Height - shabetteText.Font.Height) / 2);

			iconControls.Add(shabetteText);

			// On portrait or square displays (height >= width) only the icon is shown,
			// IConcierIconRight from the right edge. On landscape displays a text label is added
			// and the icon moves to its left.
			if (condition.PhoneCondition.Pix_DispSize.Height >= condition.PhoneCondition.Pix_DispSize.Width)
			{
				StaticImageControl iConcierIcon = new StaticImageControl();
				iConcierIcon.Image = MachiCharTool.Properties.Resources.ico_iconcierge;
				iConcierIcon.Size = new Size((int)(condition.Magnification * condition.PhoneCondition.IconSize), (int)(condition.Magnification * condition.PhoneCondition.IconSize));
				// X = (display width - IConcierIconRight) × magnification. For example, (1080 -
				// 100) × 0.5 = 490. Y uses the same vertical centering as the left icon.
				iConcierIcon.Location = new Point((int)((condition.PhoneCondition.Pix_DispSize.Width - condition.PhoneCondition.IConcierIconRight) * condition.Magnification), (actionBar.Size.Height - ((int)(condition.Magnification * condition.PhoneCondition.IconSize))) / 2);
				iConcierIcon.BackColor = Color.Transparent;
				iConcierIcon.ZOrder = 3;

				iconControls.Add(iConcierIcon);
			}
			else
			{
				StaticImageControl iConcierText = new StaticImageControl();
				iConcierText.BackColor = Color.Transparent;
				iConcierText.ZOrder = 3;
				iConcierText.Text = Message.EMU_TEXT_ICONCIER;
				iConcierText.Font = new System.Drawing.Font(iConcierText.Font.Name, condition.PhoneCondition.ActionBarTextSize * condition.Magnification, System.Drawing.GraphicsUnit.Pixel);
				iConcierText.Size = new Size((int)((iConcierText.Text.Length + 1) * condition.PhoneCondition.ActionBarTextSize * condition.Magnification), (int)(condition.PhoneCondition.ActionBarTextSize * condition.Magnification));
				// The label's estimated width ((length + 1) × text size) is subtracted from the
				// portrait icon position, so the label ends where the icon would sit in portrait.
				// For example, with width 1920, right offset 100, 4 characters and size 20: 1920 -
				// 100 - 100 = 1720 before scaling.
				iConcierText.Location = new Point((int)((condition.PhoneCondition.Pix_DispSize.Width - condition.PhoneCondition.IConcierIconRight - (iConcierText.Text.Length + 1) * condition.PhoneCondition.ActionBarTextSize) * condition.Magnification), (actionBar.Size.Height - iConcierText.Font.Height) / 2);

				iconControls.Add(iConcierText);

				StaticImageControl iConcierIcon = new StaticImageControl();
				iConcierIcon.Image = MachiCharTool.Properties.Resources.ico_iconcierge;
				iConcierIcon.Size = new Size((int)(condition.Magnification * condition.PhoneCondition.IconSize), (int)(condition.Magnification * condition.PhoneCondition.IconSize));
				// The icon is placed immediately left of the label, so the icon and label together
				// end at the same right edge.
				iConcierIcon.Location = new Point(iConcierText.Location.X - iConcierIcon.Size.Width, (actionBar.Size.Height - ((int)(condition.Magnification * condition.PhoneCondition.IconSize))) / 2);
				iConcierIcon.BackColor = Color.Transparent;
				iConcierIcon.ZOrder = 3;

				iconControls.Add(iConcierIcon);
			}

			//ボトムバー作成
			FlexibleImageControl bottomBar = new FlexibleImageControl();
			System.IO.Stream bottomBarStream = System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("MachiCharTool.img.bottom_bar.9.png");
			Bitmap bottomBarBitmap = new Bitmap(bottomBarStream);
			bottomBar.ImageStream = bottomBarStream;
			bottomBar.Size = new Size(backWidth, (int)(condition.PhoneCondition.BottomBarHeight * condition.Magnification));
			bottomBar.FillImageToControlSize();
			bottomBar.ZOrder = 2;
			// The bottom bar is anchored to the bottom edge: Y = scaled display height - scaled
			// bar height.
			bottomBar.Location = new Point(0, (int)(condition.PhoneCondition.Pix_DispSize.Height * condition.Magnification) - bottomBar.Size.Height);

			iconControls.Add(bottomBar);

			StaticImageControl mikeImage = new StaticImageControl();
			mikeImage.Image = MachiCharTool.Properties.Resources.mike_on_0;
			// The width comes from BottomBarMikeWidth and the height keeps the image's aspect
			// ratio. This size is taken from the initial image and is not recomputed when the
			// switch below swaps the image.
			mikeImage.Size = new Size((int)(condition.Magnification * condition.PhoneCondition.BottomBarMikeWidth), (int)(condition.Magnification * condition.PhoneCondition.BottomBarMikeWidth * mikeImage.Image.Height / mikeImage.Image.Width));
			// The microphone is centered horizontally using integer halves of the scaled width,
			// and its top is aligned with the top of the bottom bar.
			mikeImage.Location = new Point((int)((backWidth / 2) - (mikeImage.Size.Width / 2)), ((int)(condition.Magnification * condition.PhoneCondition.Pix_DispSize.Height)) - ((int)(condition.Magnification * condition.PhoneCondition.BottomBarHeight)));
			mikeImage.BackColor = Color.Transparent;
			mikeImage.ZOrder = 3;

			StaticImageControl levelImage = new StaticImageControl();
			levelImage.Image = MachiCharTool.Properties.Resources.input_level_00;
			levelImage.Size = new Size((int)(condition.Magnification * condition.PhoneCondition.BottomBarLevelWidth), (int)(condition.Magnification * condition.PhoneCondition.BottomBarLevelWidth * levelImage.Image.Height / levelImage.Image.Width));
			// The level indicator sits directly to the right of the microphone, at the same top
			// edge.
			levelImage.Location = new Point(mikeImage.Location.X + mikeImage.Size.Width, ((int)(condition.Magnification * condition.PhoneCondition.Pix_DispSize.Height)) - ((int)(condition.Magnification * condition.PhoneCondition.BottomBarHeight)));
			levelImage.BackColor = Color.Transparent;
			levelImage.ZOrder = 3;

			// ACCEPT and UNDETECTED show the idle microphone and an empty level. The five events
			// from recognition onward show the active pair. Any other event keeps the idle images
			// assigned above.
			switch (condition.Event)
			{
				case EmulateCondition.EventType.ACCEPT:
					levelImage.Image = MachiCharTool.Properties.Resources.input_level_00;
					mikeImage.Image = MachiCharTool.Properties.Resources.mike_on_0;
					break;
				case EmulateCondition.EventType.RECOGNIZING:
					levelImage.Image = MachiCharTool.Properties.Resources.input_level_06;
					mikeImage.Image = MachiCharTool.Properties.Resources.mike_on_1;
					break;
				case EmulateCondition.EventType.INTERPRETING:
					levelImage.Image = MachiCharTool.Properties.Resources.input_level_06;
					mikeImage.Image = MachiCharTool.Properties.Resources.mike_on_1;
					break;
				case EmulateCondition.EventType.MACHICHARREAD:
					levelImage.Image = MachiCharTool.Properties.Resources.input_level_06;
					mikeImage.Image = MachiCharTool.Properties.Resources.mike_on_1;
					break;
				case EmulateCondition.EventType.UNDETECTED:
					levelImage.Image = MachiCharTool.Properties.Resources.input_level_00;
					mikeImage.Image = MachiCharTool.Properties.Resources.mike_on_0;
					break;
				case EmulateCondition.EventType.UNRECOGNIZABLE:
					levelImage.Image = MachiCharTool.Properties.Resources.input_level_06;
					mikeImage.Image = MachiCharTool.Properties.Resources.mike_on_1;
					break;
				case EmulateCondition.EventType.INTERPRETED:
					levelImage.Image = MachiCharTool.Properties.Resources.input_level_06;
					mikeImage.Image = MachiCharTool.Properties.Resources.mike_on_1;
					break;
				default:
					break;
			}

			iconControls.Add(levelImage);
			iconControls.Add(mikeImage);

			//ボタン作成
			StaticImageControl configButton = new StaticImageControl();
			configButton.Image = MachiCharTool.Properties.Resources.ico_config_border;
			// The button is BottomBarButtonWidth wide with an aspect-preserving height. It sits
			// BottomBarButtonMargin from the left at the top of the bottom bar.
			configButton.Size = new Size((int)(condition.Magnification * condition.PhoneCondition.BottomBarButtonWidth), (int)(condition.Magnification * condition.PhoneCondition.BottomBarButtonWidth * configButton.Image.Height / configButton.Image.Width));
			configButton.Location = new Point((int)(condition.Magnification * condition.PhoneCondition.BottomBarButtonMargin), (int)(condition.Magnification * condition.PhoneCondition.Pix_DispSize.Height) - (int)(condition.Magnification * condition.PhoneCondition.BottomBarHeight));
			configButton.BackColor = Color.Transparent;
			configButton.ZOrder = 3;

			iconControls.Add(configButton);

			StaticImageControl changeCharText = new StaticImageControl();
			changeCharText.BackColor = System.Drawing.Color.Transparent;
			changeCharText.ZOrder = 4;
			changeCharText.Text = Message.EMU_TEXT_CHANGE_CHAR;
			changeCharText.Brush = new System.Drawing.SolidBrush(System.Drawing.Color.Gray);
			changeCharText.Font = new System.Drawing.Font(changeCharText.Font.Name, condition.PhoneCondition.BottomBarTextSize * condition.Magnification, System.Drawing.GraphicsUnit.Pixel);
			// The label is offset half a text size to the right and placed at 74% of the button's
			// height, so it falls in the lower part of the button.
			changeCharText.Location = new System.Drawing.Point(configButton.Location.X + ((int)(condition.PhoneCondition.BottomBarTextSize * condition.Magnification * 0.5)), configButton.Location.Y + (int)(configButton.Size.Height * 0.74));

			iconControls.Add(changeCharText);

			StaticImageControl muteButton = new StaticImageControl();
			muteButton.Image = MachiCharTool.Properties.Resources.ico_off_border;
			// The height follows configButton's image proportions, so both bottom buttons come out
			// the same size.
			muteButton.Size = new Size((int)(condition.Magnification * condition.PhoneCondition.BottomBarButtonWidth), (int)(condition.Magnification * condition.PhoneCondition.BottomBarButtonWidth * configButton.Image.Height / configButton.Image.Width));
			// This mirrors the config button on the right side. For example, with width 1080,
			// margin 20 and button width 160, X = (1080 - 20 - 160) × magnification = 900 ×
			// magnification.
			muteButton.Location = new Point((int)((condition.PhoneCondition.Pix_DispSize.Width - condition.PhoneCondition.BottomBarButtonMargin - condition.PhoneCondition.BottomBarButtonWidth) * condition.Magnification), (int)(condition.Magnification * condition.PhoneCondition.Pix_DispSize.Height) - (int)(condition.Magnification * condition.PhoneCondition.BottomBarHeight));
			muteButton.BackColor = Color.Transparent;
			muteButton.ZOrder = 3;

			iconControls.Add(muteButton);

			StaticImageControl muteText = new StaticImageControl();
			muteText.BackColor = System.Drawing.Color.Transparent;
			muteText.ZOrder = 4;
			muteText.Text = Message.EMU_TEXT_MUTE;
			muteText.Brush = new System.Drawing.SolidBrush(System.Drawing.Color.Gray);
			muteText.Font = new System.Drawing.Font(muteText.Font.Name, condition.PhoneCondition.BottomBarTextSize * condition.Magnification, System.Drawing.GraphicsUnit.Pixel);
			// The mute label is indented by two text sizes instead of the half text size used for
			// the config label.
			muteText.Location = new System.Drawing.Point(muteButton.Location.X + ((int)(condition.PhoneCondition.BottomBarTextSize * condition.Magnification * 2.0f)), muteButton.Location.Y + (int)(muteButton.Size.Height * 0.74));

			iconControls.Add(muteText);

			//ビギニングエリア作成
			StaticImageControl beginning = new StaticImageControl();
			beginning.Image = MachiCharTool.Properties.Resources.ico_beginning;
			beginning.Size = new Size((int)(condition.Magnification * condition.PhoneCondition.BeginningSize), (int)(condition.Magnification * condition.PhoneCondition.BeginningSize));
			// The icon sits BeginningMarginBottom above the bottom bar, whose Height is already
			// scaled. Its bottom edge = scaled display height - bar height - scaled margin.
			beginning.Location = new Point((int)(condition.PhoneCondition.BeginningMarginLeft * condition.Magnification), (int)((condition.Magnification * condition.PhoneCondition.Pix_DispSize.Height) - bottomBar.Height - (condition.PhoneCondition.BeginningMarginBottom * condition.Magnification) - beginning.Size.Height));
			beginning.BackColor = Color.Transparent;
			beginning.ZOrder = 2;

			iconControls.Add(beginning);

			StaticImageControl beginningText = new StaticImageControl();
			beginningText.ZOrder = 3;
			beginningText.Brush = new System.Drawing.SolidBrush(System.Drawing.Color.Gray);
			beginningText.Text = Message.EMU_TEXT_BEGINNING;
			beginningText.Font = new System.Drawing.Font(beginningText.Font.Name, condition.PhoneCondition.BeginningTextSize * condition.Magnification, System.Drawing.GraphicsUnit.Pixel);
			// Y works out to the icon top + (icon height - text size) / 2, which centers the text
			// vertically beside the icon. For example, a 40 px icon with 20 px text puts the text
			// 10 px below the icon top.
			beginningText.Location = new System.Drawing.Point(beginning.Location.X + beginning.Size.Width + (int)(condition.PhoneCondition.BeginningMarginRight * condition.Magnification), (int)((condition.Magnification * condition.PhoneCondition.Pix_DispSize.Height) - bottomBar.Height - (condition.PhoneCondition.BeginningMarginBottom * condition.Magnification) - (((beginning.Size.Height - condition.PhoneCondition.BeginningTextSize * condition.Magnification) / 2.0f) + (condition.PhoneCondition.BeginningTextSize * condition.Magnification))));

			iconControls.Add(beginningText);

			return iconControls;
		}

		/// <summary>
		/// キャラクターコントロールを作成する
		/// </summary>
		/// <param name="condition">エミュレート条件</param>
		/// <param name="mascotImageList">キャラクターの画像リスト</param>
		/// <param name="backWidth">背景幅</param>
		/// <returns>キャラクターコントロール作成結果</returns>
		private ImageControl CreateMascotControl(EmulateCondition condition, EventData[] mascotImageList, int backWidth)
		{
			//キャラの表示
			MascotImageControl mascotImage = new MachiCharTool.Emulator.Controls.MascotImageControl(false);
			// The mascot uses the voice-specific MascotSize_Voice, scaled by magnification.
			mascotImage.Size = new Size((int)(condition.Magnification * condition.PhoneCondition.MascotSize_Voice.Width), (int)(condition.Magnification * condition.PhoneCondition.MascotSize_Voice.Height));
			mascotImage.SetImageData(mascotImageList);
			// A zero movable area plus disabled clicking, animation change, dragging and
			// evacuation keep the mascot fixed where it is placed below.
			mascotImage.MovableArea = new Rectangle(0, 0, 0, 0);
			mascotImage.IsClickable = false;
			mascotImage.IsChangableAnimation = false;
			mascotImage.IsDraggable = false;
			mascotImage.IsDragging = false;
			mascotImage.IsEvacuatable = false;

			// The mascot is right-aligned with VoiceMascotMarginWidth and sits MascotMarginBottom
			// above the bottom bar, with each term truncated separately. For example, width 1080
			// at 0.5 gives 540 - mascot width - scaled margin.
			mascotImage.LocationF = new PointF(((int)(backWidth * condition.Magnification)) - mascotImage.Size.Width - ((int)(condition.Magnification * condition.PhoneCondition.VoiceMascotMarginWidth)), ((int)(condition.Magnification * condition.PhoneCondition.Pix_DispSize.Height)) - ((int)(condition.Magnification * condition.PhoneCondition.BottomBarHeight)) - ((int)(condition.Magnification * condition.PhoneCondition.MascotMarginBottom)) - mascotImage.Size.Height);

			return mascotImage;
		}

		/// <summary>
		/// ロックスクリーンコントロールを作成する
		/// </summary>
		/// <param name="condition">エミュレート条件</param>
		/// <param name="data">マチキャラデータ</param>
		/// <returns>ロックスクリーンコントロール作成結果</returns>
		private List<ImageControl> CreateLockscreenControls(EmulateCondition condition, MachiCharData data)
		{
			Image image = MachiCharTool.Properties.Resources.ico_lock;
			StaticImageControl singleImage = new StaticImageControl();
			// ratio is height over width, so the display width times ratio is the height the image
			// would need if it filled the display width.
			double ratio = (double)image.Height / (double)image.Width;
			int locationY = 0;
			int locationX = 0;
			// If fitting the image to the display width still leaves it shorter than the display,
			// it is fitted to the width and centered vertically. Otherwise it is scaled to the
			// space between the action bar and the bottom bar. For example, a 100x200 image on
			// 1080x1920 needs 2160 px, so the else branch applies.
			if ((condition.PhoneCondition.Pix_DispSize.Width * ratio) < condition.PhoneCondition.Pix_DispSize.Height)
			{
				singleImage.Width = (int)(condition.PhoneCondition.Pix_DispSize.Width * condition.Magnification);
				singleImage.Height = (int)(ratio * condition.PhoneCondition.Pix_DispSize.Width * condition.Magnification);
				locationY = (int)(condition.Magnification * condition.PhoneCondition.Pix_DispSize.Height / 2f) - (singleImage.Height / 2);
			}
			else
			{
				// Here ratio is reassigned to a scale factor: the usable height between the two
				// bars divided by the image height.
				ratio = (float)(condition.PhoneCondition.Pix_DispSize.Height
						 - condition.PhoneCondition.BottomBarHeight
						 - condition.PhoneCondition.ActionBarHeight) / (float)image.Height;
				singleImage.Height = (int)(image.Height * ratio * condition.Magnification);
				singleImage.Width = (int)(image.Width * ratio * condition.Magnification);
				// In this branch the image starts directly below the action bar.
				locationY = (int)(condition.Magnification * condition.PhoneCondition.ActionBarHeight);
			}

			// Both branches center the image horizontally within the scaled display width.
			locationX = (int)((condition.Magnification * condition.PhoneCondition.Pix_DispSize.Width - singleImage.Width) / 2f);
			singleImage.Image = image;
			singleImage.ZOrder = 1;
			singleImage.Location = new Point(locationX, locationY);

			return new List<ImageControl>() { singleImage };
		}

		/// <summary>
		/// 暗転用コントロールを作成する
		/// </summary>
		/// <param name="condition">エミュレート条件</param>
		/// <returns>暗転用コントロール作成結果</returns>
		private List<ImageControl> CreateDarkScreenControls(EmulateCondition condition)
		{
			Image image = MachiCharTool.Properties.Resources.ico_dark;
			StaticImageControl singleImage = new StaticImageControl();
			singleImage.Image = image;
			singleImage.Location = new Point(0, 0);
			// The overlay covers the whole scaled display. ZOrder 10 places it above every other
			// layer built in this class.
			singleImage.Size = new Size((int)(condition.Magnification * condition.PhoneCondition.Pix_DispSize.Width), (int)(condition.Magnification * condition.PhoneCondition.Pix_DispSize.Height));
			singleImage.ZOrder = 10;

			return new List<ImageControl>() { singleImage };
		}
		#endregion

		#region 吹き出し用定義
		/// <summary>
		/// 吹き出し用の文字列をリストから選択する。
		/// </summary>
		/// <param name="condition">エミュレート条件</param>
		/// <param name="messageList">非定型区分::文字列リスト</param>
		/// <param name="defaultString">デフォルト文</param>
		/// <returns>選択文字列</returns>
		protected string SelectString(EmulateCondition condition, List<CommonData> messageList, string defaultString)
		{
			// Entries with text contribute their text. Voice-only entries contribute
			// defaultString, so they still take a slot in the rotation. Entries with neither are
			// dropped.
			List<string> textDataMessageList = new List<string>();

			foreach (CommonData data in messageList)
			{
				if (!string.IsNullOrEmpty(data.Text))
				{
					textDataMessageList.Add(data.Text);
				}
				else if (!string.IsNullOrEmpty(data.Voice))
				{
					textDataMessageList.Add(defaultString);
				}
			}

			string text;
			// With no usable entries the default phrase is returned. This also covers an empty
			// messageList.
			if (textDataMessageList.Count == 0)
			{
				text = defaultString;
			}
			else
			{
				// FixedPhraseIndex wraps around the usable entries. For example, with 3 entries an
				// index of 4 selects entry 1.
				text = textDataMessageList[condition.FixedPhraseIndex % textDataMessageList.Count];
			}

			return text;
		}

		/// <summary>
		/// 吹き出しコントロールを作成する。
		/// </summary>
		/// <param name="condition">エミュレート条件</param>
		/// <param name="data">マチキャラデータ</param>
		/// <param name="backWidth">背景幅</param>
		/// <returns>吹き出しコントロール作成結果</returns>
		protected List<ImageControl> CreateBalloonControl(EmulateCondition condition, MachiCharData data, int backWidth)
		{
			List<ImageControl> iconControls = new List<ImageControl>();

			// The messages arrive newest first, because CreateStringList reverses them. Stacking
			// upward from the bottom margin therefore puts the latest message lowest on screen.
			MessageData[] messages = CreateStringList(condition, data);

			System.Reflection.Assembly asm = System.Reflection.Assembly.GetExecutingAssembly();
			// Each balloon style's stream is opened once and shared by every balloon of that kind
			// in this frame.
			Stream concierSpeak = asm.GetManifestResourceStream("MachiCharTool.img.charamessage.9.png");
			Stream userSpeak = asm.GetManifestResourceStream("MachiCharTool.img.usermessage.9.png");
			// messageBottom starts at the scaled bottom margin and moves up by each balloon's
			// height, so balloons stack without gaps. For example, a margin of 600 with heights 80
			// then 60 gives Y = 520 then Y = 460.
			int messageBottom = (int)(condition.Magnification * condition.PhoneCondition.MessageMarginBottom);
			int maxMsgWidth = condition.PhoneCondition.MaxMessageWidth; ;
			int minMsgWidth = condition.PhoneCondition.MinMessageWidth; ;

			foreach (MessageData message in messages)
			{
				// An empty message produces no balloon and takes no vertical space.
				if (!string.IsNullOrEmpty(message.message))
				{
					FlexibleImageControl balloonImage = new FlexibleImageControl();
					balloonImage.MaxWidth = maxMsgWidth;
					balloonImage.MinWidth = minMsgWidth;
					balloonImage.Font = new Font(balloonImage.Font.Name, (float)condition.PhoneCondition.TextSize, System.Drawing.GraphicsUnit.Pixel);
					// Mascot messages use the character balloon and are right-aligned with
					// MessageMarginWidth. User messages use the user balloon and are left-aligned
					// at the same margin.
					if (message.isMascotMessage)
					{
						balloonImage.ImageStream = concierSpeak;
						balloonImage.Text = message.message;
						//バルーン突起分を考慮
						balloonImage.ResizeImageToText(condition.Magnification);

						// The balloon's size is only known after ResizeImageToText, so the move up
						// must come after the resize.
						messageBottom -= balloonImage.Height;//下マージン＝実エリアの下面＋下側パディング

						balloonImage.Location = new Point(((int)(backWidth * condition.Magnification)) - balloonImage.Size.Width - ((int)(condition.Magnification * condition.PhoneCondition.MessageMarginWidth)), messageBottom);
					}
					else
					{
						balloonImage.ImageStream = userSpeak;
						balloonImage.Text = message.message;
						//バルーン突起分を考慮
						balloonImage.ResizeImageToText(condition.Magnification);

						messageBottom -= balloonImage.Height;//下マージン＝実エリアの下面＋下側パディング

						balloonImage.Location = new Point((int)(condition.Magnification * condition.PhoneCondition.MessageMarginWidth), messageBottom);
					}

					iconControls.Add(balloonImage);
				}
			}

			return iconControls;
		}

		/// <summary>
		/// 表示対象の通知部文字列を作成する
		/// </summary>
		/// <param name="condition">エミュレート条件</param>
		/// <param name="data">機能部データ</param>
		/// <returns>通知文字列作成結果</returns>
		protected MessageData[] CreateStringList(EmulateCondition condition, MachiCharData data)
		{
			//ビシュー関連で必要な読み込みを実施する
			ReadMachiCharDataPrepare(condition, data);

			List<string> messageList = new List<string>();
			List<MessageData> currentMessageList = new List<MessageData>();

			try
			{
				// Each event builds its lines in chronological order: the character's startup
				// phrase, then the user's question where there is one, then the mascot's reply or
				// status. Phrases from the character data go through SelectString with a built-in
				// default; fixed lines come straight from Message. Any unlisted event yields an
				// empty array.
				switch (condition.Event)
				{
					case EmulateCondition.EventType.STARTUP:
						List<CommonData> startupList = data.VoiceData.FixedPhrase.Startup;
						currentMessageList.Add(new MessageData(SelectString(condition, startupList, Message.FIXED_PHRASE_STARTUP), true));
						break;
					// ACCEPT shows the same single startup phrase as STARTUP.
					case EmulateCondition.EventType.ACCEPT:
						// STARTUP
						List<CommonData> acceptList = data.VoiceData.FixedPhrase.Startup;
						currentMessageList.Add(new MessageData(SelectString(condition, acceptList, Message.FIXED_PHRASE_STARTUP), true));
						break;
					case EmulateCondition.EventType.RECOGNIZING:
						// STARTUP
						List<CommonData> recognizingList = data.VoiceData.FixedPhrase.Startup;
						currentMessageList.Add(new MessageData(SelectString(condition, recognizingList, Message.FIXED_PHRASE_STARTUP), true));
						// RECOGNIZING
						currentMessageList.Add(new MessageData(Message.MASCOT_SPEAK_RECOGNIZING, true));
						break;
					case EmulateCondition.EventType.INTERPRETING:
						// STARTUP
						List<CommonData> interpretingList = data.VoiceData.FixedPhrase.Startup;
						currentMessageList.Add(new MessageData(SelectString(condition, interpretingList, Message.FIXED_PHRASE_STARTUP), true));
						// USER
						currentMessageList.Add(new MessageData(Message.USER_SPEAK_QUESTION, false));
						// INTERPRETING
						currentMessageList.Add(new MessageData(Message.MASCOT_SPEAK_INTERPRETING, true));
						break;
					case EmulateCondition.EventType.MACHICHARREAD:
						// STARTUP
						List<CommonData> machiDataReadList = data.VoiceData.FixedPhrase.Startup;
						currentMessageList.Add(new MessageData(SelectString(condition, machiDataReadList, Message.FIXED_PHRASE_STARTUP), true));
						// USER
						currentMessageList.Add(new MessageData(Message.USER_SPEAK_QUESTION, false));
						// ANSWER
						currentMessageList.Add(new MessageData(Message.MASCOT_SPEAK_ANSWER, true));
						break;
					case EmulateCondition.EventType.UNDETECTED:
						// STARTUP
						List<CommonData> undetectedStartupList = data.VoiceData.FixedPhrase.Startup;
						currentMessageList.Add(new MessageData(SelectString(condition, undetectedStartupList, Message.FIXED_PHRASE_STARTUP), true));
						// UNDETECTED
						List<CommonData> undetectedUndetectedList = data.VoiceData.FixedPhrase.Undetected;
						currentMessageList.Add(new MessageData(SelectString(condition, undetectedUndetectedList, Message.FIXED_PHRASE_UNDETECTED), true));
						break;
					case EmulateCondition.EventType.UNRECOGNIZABLE:
						// STARTUP
						List<CommonData> unrecognizableStartupList = data.VoiceData.FixedPhrase.Startup;
						currentMessageList.Add(new MessageData(SelectString(condition, unrecognizableStartupList, Message.FIXED_PHRASE_STARTUP), true));
						// USER
						currentMessageList.Add(new MessageData(Message.USER_SPEAK_QUESTION, false));
						// UNRECOGNIZABLE
						List<CommonData> unrecognizableList = data.VoiceData.FixedPhrase.Unrecognizable;
						currentMessageList.Add(new MessageData(SelectString(condition, unrecognizableList, Message.FIXED_PHRASE_UNRECOGNIZABLE), true));
						break;
					case EmulateCondition.EventType.INTERPRETED:
						// STARTUP
						List<CommonData> interpretedStartupList = data.VoiceData.FixedPhrase.Startup;
						currentMessageList.Add(new MessageData(SelectString(condition, interpretedStartupList, Message.FIXED_PHRASE_STARTUP), true));
						// USER
						currentMessageList.Add(new MessageData(Message.USER_SPEAK_QUESTION, false));
						// INTERPRETED
						List<CommonData> interpretedList = data.VoiceData.FixedPhrase.Interpreted;
						currentMessageList.Add(new MessageData(SelectString(condition, interpretedList, Message.FIXED_PHRASE_INTERPRETED), true));
						break;
					// REPLACE_STARTUP draws from its own ReplaceStartup list rather than Startup.
					case EmulateCondition.EventType.REPLACE_STARTUP:
						// STARTUP
						List<CommonData> replaceStartupList = data.VoiceData.FixedPhrase.ReplaceStartup;
						currentMessageList.Add(new MessageData(SelectString(condition, replaceStartupList, Message.FIXED_PHRASE_REPLACE_STARTUP), true));
						break;
					default:
						break;
				}
			}
			catch
			{
				messageList.Clear();

				// On any exception an error dialog is shown. Messages added before the failure
				// stay in currentMessageList and are still returned.
				MessageBox.Show(
					Message.EMU_ERR_EXEC_EMULATE,
					Message.MSG_TITLE_ERROR,
					MessageBoxButtons.OK,
					MessageBoxIcon.Error);
			}

			//機能部にあわせて逆順にする
			currentMessageList.Reverse();

			// After the reverse, index 0 is the newest message, matching the bottom-up stacking in
			// CreateBalloonControl.
			return currentMessageList.ToArray();
		}
		#endregion

		#region 機能部からの情報取得用定義
		/// <summary>
		/// 会話用共通イベントデータを読み込む
		/// </summary>
		/// <param name="commonEvent">会話用共通イベント</param>
		/// <returns>読み込んだ会話用共通イベントデータ</returns>
		public override List<EventData> ReadVoiceEvent(VoiceCommonEvent commonEvent)
		{
			List<EventData> eventDataList = new List<EventData>();

			// A missing event or one with no base definitions falls back to the default mascot.
			// ReadVoiceDefaultMascot only calls back here with a non-empty base list, so the two
			// methods cannot loop.
			if (null == commonEvent || commonEvent.BaseDataList.Count == 0)
			{
				return ReadVoiceDefaultMascot();
			}

			//マスコット定義の置き換えを調べる
			ReplaceVoice commonReplaceDef = null;
			// Null entries are skipped and the first replacement whose condition IDs match wins,
			// so list order sets priority.
			foreach(ReplaceVoice replaceDef in commonEvent.ReplaceDataList)
			{
				if (null != replaceDef)
				{
					if(EventDataReader.IsMatchCondition(replaceDef.fixData.ConditionIdList))
					{
						commonReplaceDef = replaceDef;
						break;
					}
				}
			}

			// A matching replacement yields exactly one EventData and the base definitions are
			// ignored.
			if (null != commonReplaceDef)
			{
				//置き換える
				eventDataList.Add(new EventData() { mascotDataList = EventDataReader.CreateReplaceVoiceMascotData(commonReplaceDef) });
			}
			else
			{
				//基本定義を使う
				foreach (BaseVoice baseData in commonEvent.BaseDataList)
				{
					if (null != baseData)
					{
						eventDataList.Add(new EventData() { mascotDataList = EventDataReader.CreateBaseVoiceMascotData(baseData) });
					}
				}
			}

			return eventDataList;
		}

		/// <summary>
		/// 会話用既定のイベント定義になければボタン押下前のニュートラル状態のマスコットマクロを返す
		/// </summary>
		/// <returns>基本マスコットマクロ</returns>
		public override List<EventData> ReadVoiceDefaultMascot()
		{
			//共通イベント定義から候補を捜す
			if (EventDataReader.TargetEmuData.Event.ConversationList.Count > 0)
			{
				// The first non-null conversation with event number "00" and at least one base
				// definition is used, through ReadVoiceEvent.
				foreach (ConversationEvent conversation in EventDataReader.TargetEmuData.Event.ConversationList)
				{
					if (null != conversation)
					{
						if(conversation.EventNo.Equals("00") && conversation.BaseDataList.Count > 0)
						{
							return ReadVoiceEvent(conversation);
						}
					}
				}
			}

			// With no such conversation, a single fixed-action mascot is built: speed 0, no popup,
			// and one image for the STAY direction.
			List<EventData> eventDataList = new List<EventData>();

			EventData eventData = new EventData();
			List<MascotData> mascotDataList = new List<MascotData>();
			MascotData mascotData = new MascotData();

			mascotData.speed = 0;
			List<Image> imageList = new List<Image>();
			imageList.Add(Properties.Resources.smartphone_no_active);
			mascotData.images.Add(HorizontalDirectionType.STAY, imageList);
			mascotData.popupImage = null;
			mascotData.type = ActionType.FIX;
			mascotDataList.Add(mascotData);

			eventData.mascotDataList = mascotDataList.ToArray();
			eventDataList.Add(eventData);

			return eventDataList;
		}
		#endregion

		#region その他定義
		/// <summary>
		/// <see cref="ImageControl"/>を作成します。
		/// </summary>
		/// <param name="condition">エミュレート条件</param>
		/// <param name="data">マチキャラデータ</param>
		/// <param name="mascotImageList">キャラクターの画像リスト</param>
		/// <returns><see cref="ImageControl"/>作成結果リスト</returns>
		public List<ImageControl> CreateImageControl(EmulateCondition condition, MachiCharData data, EventData[] mascotImageList)
		{
			List<ImageControl> imageControlList = new List<ImageControl>();

			// The lock screen returns only the lock image. The background is produced separately
			// through GetBackGround.
			if (condition.Event == EmulateCondition.EventType.LOCKSCREEN_DISPLAY)
			{
				List<ImageControl> lockList = CreateLockscreenControls(condition, data);
				if (null != lockList && 0 < lockList.Count)
				{
					imageControlList.AddRange(lockList);
				}
			}
			else
			{
				// backWidth is passed unscaled; each builder applies magnification itself.
				int backWidth = condition.PhoneCondition.Pix_DispSize.Width;

				//暗転イベント以外は通常の表示を行う
				if ((condition.Event != EmulateCondition.EventType.TIMER_EXPIRE_ANNOUNCEMENT)
					&& (condition.Event != EmulateCondition.EventType.TIMER_EXPIRE_RINGING))
				{
					ImageControl mascotControl = CreateMascotControl(condition, mascotImageList, backWidth);
					imageControlList.Add(mascotControl);

					List<ImageControl> balloonControlList = new List<ImageControl>();
					balloonControlList.AddRange(CreateBalloonControl(condition, data, backWidth));
					foreach (ImageControl control in balloonControlList)
					{
						// Balloons are forced to ZOrder 1 and the mascot keeps its own value. The
						// mascot is added first, so it precedes the balloons in the list.
						control.ZOrder = 1;
						imageControlList.Add(control);
					}
				}

				List<ImageControl> iconControlList = new List<ImageControl>();
				iconControlList.AddRange(CreateIconControls(condition, data, backWidth));
				foreach (ImageControl control in iconControlList)
				{
					// Every bar and button element is set to ZOrder 2 here, replacing the 2, 3 and
					// 4 values assigned in CreateIconControls, so all of them share one layer.
					control.ZOrder = 2;
					imageControlList.Add(control);
				}

				// The overlay is added after the ZOrder loops, so it keeps ZOrder 10 and covers
				// everything for the two timer events.
				if (IsDarkScreenEvent(condition))
				{
					List<ImageControl> darkScreenControlList = CreateDarkScreenControls(condition);
					imageControlList.AddRange(darkScreenControlList);
				}
			}

			return imageControlList;
		}
		#endregion
	}
}
