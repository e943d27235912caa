/*
 * Builds the home-screen emulator controls and chooses which event data the mascot plays there.
 * GetControlList picks one of three layouts from the event type: a free, draggable mascot; a fixed
 * mascot at the bottom centre for ENCIRCLED; or a draggable container holding a mini mascot beside
 * a speech popup. GetBackGround scales one of two resource images so it covers the display, then
 * applies the magnification. The Read* methods share one pattern: the first replace entry whose
 * conditions match gives a single EventData, otherwise each usable base entry gives one, and empty
 * input falls back to ReadDefaultEventData or ReadDefaultMascot, either of which can return null.
 * All of them read the shared TargetEmuData and Condition through EventDataReader, and
 * ReadChargeEventData also writes Condition.ChargeIndex.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using MachiCharTool.Common;
using MachiCharTool.Data;
using MachiCharTool.Data.EventTypeClass;
using MachiCharTool.Emulator.Controls;
using MachiCharTool.Emulator.Data;
using MachiCharTool.Properties;
using EventData = MachiCharTool.Data.MascotDataType.EventData;
using PointF = System.Drawing.PointF;

namespace MachiCharTool.Emulator.Creator
{
	/// <summary>
	/// Home-screen ControlCreator. Its overrides are reached through the base type, and the event
	/// readers call one another as fallbacks rather than throwing on missing data.
	/// </summary>
	internal class ControlCreatorHome : ControlCreator
	{
		/// <summary>
		/// Every branch returns a list with exactly one top-level control. Each size is a
		/// PhoneCondition pixel value times Magnification, cast to int; for example, a 100x120
		/// mascot at magnification 1.5 becomes 150x180.
		/// </summary>
		public override List<ImageControl> GetControlList(EmulateCondition condition, MachiCharData data)
		{
			var srcList = new List<ImageControl>();
			// One image list is built and handed to every control that needs images, including
			// both the mini mascot and the popup in the last branch.
			var imageList = CreateImageList(condition, data);

			// These eight event types show the mascot on its own. ENCIRCLED gets a fixed mascot,
			// and every other event type, such as unread mail, gets the mascot-plus-popup
			// container.
			if (condition.Event == EmulateCondition.EventType.DEFAULT
			    || condition.Event == EmulateCondition.EventType.HEADSET
			    || condition.Event == EmulateCondition.EventType.CHARGE
			    || condition.Event == EmulateCondition.EventType.BATTERY_TEMPERATURE
			    || condition.Event == EmulateCondition.EventType.ILLUMINANCE
			    || condition.Event == EmulateCondition.EventType.SHAKE
			    || condition.Event == EmulateCondition.EventType.SCREEN_ON
			    || condition.Event == EmulateCondition.EventType.WEATHER)
			{
				// The constructor flag is true only when the header carries Expandable data; the
				// other two branches always pass false.
				var srcMascot = new MascotImageControl(data.Header.Expandable != null);
				srcMascot.Size = new Size((int)(condition.Magnification * condition.PhoneCondition.MascotSize_HOME.Width),
					(int)(condition.Magnification * condition.PhoneCondition.MascotSize_HOME.Height));
				srcMascot.BaseSize = srcMascot.Size;
				// The movable area bounds the control's top-left corner: display size minus mascot
				// size, so the whole mascot stays on screen. With a 480x800 display, a 100x120
				// mascot and magnification 1, the area is 380x680.
				srcMascot.MovableArea =
					new Rectangle(0, 0, (int)((condition.PhoneCondition.Pix_DispSize.Width - condition.PhoneCondition.MascotSize_HOME.Width) * condition.Magnification),
						(int)((condition.PhoneCondition.Pix_DispSize.Height - condition.PhoneCondition.MascotSize_HOME.Height) * condition.Magnification));

				srcMascot.IsClickable = true;
				srcMascot.IsChangableAnimation = false;
				srcMascot.IsDraggable = true;
				srcMascot.IsEvacuatable = true;
				srcMascot.IsFlickable = true;
				srcMascot.SetImageData(imageList);
				srcMascot.SetEvacuateImageData(data, this);

				// The mascot starts at the left edge unless isFixedEvent reports usable SCREEN_ON
				// or WEATHER data, in which case it is centred. For example, (480 - 100) / 2 =
				// 190, scaled by 1.5 gives 285.
				float localx = 0;
				if (isFixedEvent(condition, data) == true)
				{
					localx = (condition.PhoneCondition.Pix_DispSize.Width - condition.PhoneCondition.MascotSize_HOME.Width)/ 2;
					localx *= condition.Magnification;
				}

				// The starting Y is the mascot's own scaled height, so the mascot begins one
				// mascot height below the top of the display.
				srcMascot.LocationF = new PointF(localx,
					srcMascot.Size.Height);


				srcList.Add(srcMascot);
			}
			else if (condition.Event == EmulateCondition.EventType.ENCIRCLED)
			{
				// The ENCIRCLED mascot cannot be clicked or dragged and is given no MovableArea;
				// it sits at the bottom centre. With a 480x800 display and a 100x120 mascot at
				// magnification 1 it lands at (190, 680).
				var srcMascot = new MascotImageControl(false);
				srcMascot.Size = new Size((int)(condition.Magnification * condition.PhoneCondition.MascotSize_HOME.Width),
					(int)(condition.Magnification * condition.PhoneCondition.MascotSize_HOME.Height));
				srcMascot.BaseSize = srcMascot.Size;

				srcMascot.IsClickable = false;
				srcMascot.IsChangableAnimation = false;
				srcMascot.IsDraggable = false;
				srcMascot.IsDragging = false;
				srcMascot.SetImageData(imageList);
				srcMascot.SetEvacuateImageData(data, this);

				float localx = (condition.PhoneCondition.Pix_DispSize.Width - condition.PhoneCondition.MascotSize_HOME.Width) / 2;
				localx *= condition.Magnification;
				float localy = condition.PhoneCondition.Pix_DispSize.Height - condition.PhoneCondition.MascotSize_HOME.Height;
				localy *= condition.Magnification;
				srcMascot.LocationF = new PointF(localx, localy);

				srcList.Add(srcMascot);
			}
			else
			{
				// In this branch the mini mascot and the popup become children of the container,
				// and only the container is returned and dragged.
				var srcMini = new MascotImageControl(false);
				var srcPopup = new PopupImageControl();
				var srcContainer = new ImageControlContainer();
				// マスコット
				srcMini.Size = new Size((int)(condition.Magnification * condition.PhoneCondition.MascotSize_HOME.Width),
					(int)(condition.Magnification * condition.PhoneCondition.MascotSize_HOME.Height));
				srcMini.BaseSize = srcMini.Size;

				// ふきだし
				srcPopup.MaximizedPopupSize = new Size((int)(condition.Magnification * condition.PhoneCondition.PopupSize.Width), (int)(condition.Magnification * condition.PhoneCondition.PopupSize.Height));
				srcPopup.MinimizedPopupSize = new Size((int)(condition.Magnification * condition.PhoneCondition.PopupMiniSize.Width), (int)(condition.Magnification * condition.PhoneCondition.PopupMiniSize.Height));
				srcPopup.Size = srcPopup.MaximizedPopupSize;
				srcPopup.BaseSize = srcPopup.Size;
				// GraphicsUnit.Pixel makes the font size a pixel count, so the text scales with
				// Magnification in the same way as the images. The scaled size is truncated to an
				// int before use.
				srcPopup.Font = new Font(srcPopup.Font.FontFamily, (int)(condition.Magnification * condition.PhoneCondition.PopupTextSize), srcPopup.Font.Style, global::System.Drawing.GraphicsUnit.Pixel);
				// The text area's X and width come from scaled PhoneCondition values, while its
				// height spans the whole popup.
				srcPopup.TextArea = new Rectangle((int)(condition.PhoneCondition.PopupTextAreaX * condition.Magnification), 0, (int)(condition.PhoneCondition.PopupTextAreaWidth * condition.Magnification), srcPopup.Size.Height);

				// When maximized, the container holds the popup and mascot side by side, so it is
				// as wide as both and as tall as the popup. When minimized it is 1.5 mascot widths
				// in integer arithmetic, so a 150-wide mascot gives 225.
				srcContainer.MaximizedSize = new Size((int)(condition.Magnification * (condition.PhoneCondition.MascotSize_HOME.Width + condition.PhoneCondition.PopupSize.Width)), (int)(condition.Magnification * condition.PhoneCondition.PopupSize.Height));
				srcContainer.MinimizedSize = new Size(srcMini.Size.Width*3/2, srcMini.Size.Height);
				srcContainer.Size = srcContainer.MaximizedSize;
				srcContainer.BaseSize = srcContainer.Size;
				// Each movable area takes the display size minus whatever is visible in that
				// state. With a 480x800 display, a 300x200 popup, a 100x120 mascot and
				// magnification 1, the maximized area is 80x600. The container starts maximized,
				// so MovableArea starts with the maximized area.
				srcContainer.MovableAreaWhileMaximized =
					new Rectangle(0, 0, (int)((condition.PhoneCondition.Pix_DispSize.Width - condition.PhoneCondition.PopupSize.Width - condition.PhoneCondition.MascotSize_HOME.Width) * condition.Magnification),
						(int)((condition.PhoneCondition.Pix_DispSize.Height - condition.PhoneCondition.PopupSize.Height) * condition.Magnification));
				srcContainer.MovableAreaWhileMinimized =
					new Rectangle(0, 0, (int)((condition.PhoneCondition.Pix_DispSize.Width - condition.PhoneCondition.PopupMiniSize.Width - condition.PhoneCondition.MascotSize_HOME.Width) * condition.Magnification),
						(int)((condition.PhoneCondition.Pix_DispSize.Height - condition.PhoneCondition.MascotSize_HOME.Height) * condition.Magnification));
				srcContainer.MovableArea = srcContainer.MovableAreaWhileMaximized;

				// The children are clickable but not draggable, so drags are handled only by the
				// container.
				srcMini.IsClickable = true;
				srcMini.IsChangableAnimation = false;
				srcMini.IsDraggable = false;
				srcMini.IsEvacuatable = true;

				srcPopup.IsClickable = true;
				srcPopup.IsChangableAnimation = false;
				srcPopup.IsDraggable = false;
				srcPopup.IsFlickable = true;

				srcContainer.IsDraggable = true;
				srcContainer.IsChangableAnimation = false;
				srcContainer.IsClickable = true;
				srcContainer.IsFlickable = true;
				
				srcMini.SetImageData(imageList);
				srcMini.SetEvacuateImageData(data, this);

				srcPopup.SetImageData(imageList);

				// localy centres the mascot vertically against the popup's height: (200 - 120) / 2
				// = 40 before scaling. The mini mascot then sits just to the right of the popup,
				// and the popup sits at the container's origin.
				var localy = (condition.PhoneCondition.PopupSize.Height - condition.PhoneCondition.MascotSize_HOME.Height) / 2 * condition.Magnification;
				srcMini.LocationF = new PointF(srcPopup.Size.Width, localy);
				srcPopup.Location = new Point(0, 0);

				// The Point converts implicitly to PointF. The container's starting Y is the mini
				// mascot's scaled width.
				srcContainer.LocationF = new Point(0, srcMini.Size.Width);
				srcContainer.Controls.Add(srcMini);
				srcContainer.Controls.Add(srcPopup);

				// The mascot is linked back to its container only after both children have been
				// added.
				srcMini.SetContainer(srcContainer);

				srcList.Add(srcContainer);
			}

			return srcList;
		}

		/// <summary>
		/// The background keeps the image's aspect ratio and covers the display. With a 1080x1920
		/// image (ratio 0.5625) and a 480x800 display, 480 &lt; 450 is false, so the width is 480
		/// and the height is (int)(1920/1080 * 480) = 853. Both sides are then multiplied by
		/// Magnification.
		/// </summary>
		public override StaticImageControl GetBackGround(EmulateCondition condition, MachiCharData data)
		{
			// The default image is used for every event except ENCIRCLED.
			var image = Resources.redDoor_hd;

			if (condition.Event == EmulateCondition.EventType.ENCIRCLED)
			{
				image = Resources.encircled_bg;
			}

			var srcBack = new StaticImageControl();

			srcBack.Location = new Point(0, 0);

			var scale = (double)image.Width / image.Height;

			// When the display is narrower than the image would be at full display height, height
			// is the fitted side and the width overflows; otherwise width is fitted and the height
			// overflows.
			if (condition.PhoneCondition.Pix_DispSize.Width < scale * (double)condition.PhoneCondition.Pix_DispSize.Height)
			{
				srcBack.Height = condition.PhoneCondition.Pix_DispSize.Height;
				srcBack.Width = (int)(scale * (double)condition.PhoneCondition.Pix_DispSize.Height);
			}
			else
			{
				scale = (double)image.Height / image.Width;
				srcBack.Width = condition.PhoneCondition.Pix_DispSize.Width;
				srcBack.Height = (int)(scale * condition.PhoneCondition.Pix_DispSize.Width);
			}

			srcBack.Height = (int)(srcBack.Height * condition.Magnification);
			srcBack.Width = (int)(srcBack.Width * condition.Magnification);
			srcBack.Image = image;
			// The background uses Z-order level 1, set on this control only.
			srcBack.ZOrder = ZOrder.ZORDER_LEVEL1;

			if (srcBack == null)
			{
				return null;
			}

			return srcBack;
		}

		/// <summary>
		/// Only a default event that has base data is read; the call into
		/// ReadCommonDefaultEventData then takes its non-empty path, so the two methods do not
		/// loop.
		/// </summary>
		public override List<EventData> ReadDefaultEventData()
		{
			if (EventDataReader.TargetEmuData.Event.Default != null && EventDataReader.TargetEmuData.Event.Default.BaseDataList.Count > 0)
			{
				return ReadCommonDefaultEventData(EventDataReader.TargetEmuData.Event.Default);
			}
			// Returns null when no default event with base data is defined, so every fallback path
			// in this class can yield null.
			return null;
		}

		/// <summary>
		/// When there is no usable event, SCREEN_ON falls back to the default event and every other
		/// type falls back to the default mascot. Otherwise the first replace entry whose
		/// ConditionIdList matches gives a single EventData; if none match, each non-null base
		/// entry gives one.
		/// </summary>
		public override List<EventData> ReadCommonEventData(CommonEvent commonEvent)
		{
			if (commonEvent == null || commonEvent.BaseDataList.Count == 0)
			{
				if(EventDataReader.Condition.Event == EmulateCondition.EventType.SCREEN_ON)
				{
					return ReadDefaultEventData();
				}
				else
				{
					return ReadDefaultMascot();
				}
			}

			var dataList = new List<EventData>();
			// FirstOrDefault means only the first matching replace entry is used, even when
			// several match.
			var replace = commonEvent.ReplaceDataList.FirstOrDefault(q => EventDataReader.IsMatchCondition(q.ConditionIdList));

			if (replace != null)
			{
				dataList.Add(new EventData { mascotDataList = EventDataReader.CreateReplaceCommonMascotData(replace, commonEvent) });
			}
			else
			{
				foreach (var data in commonEvent.BaseDataList)
				{
					if (data == null)
					{
						continue;
					}

					dataList.Add(new EventData { mascotDataList = EventDataReader.CreateBaseCommonMascotData(data, commonEvent) });
				}
			}

			return dataList;
		}

		/// <summary>
		/// Picks the mail entry with the largest UnreadCnt that does not exceed the current unread
		/// count; on a tie the earlier entry is kept. With entries 1, 5 and 10 and a count of 7,
		/// the entry for 5 is chosen. If none qualify, null is passed on and ReadCommonEventData
		/// falls back.
		/// </summary>
		public override List<EventData> ReadReceiveMailEventData()
		{
			UnreadMailEvent srcBase = null;
			var count = EventDataReader.Condition.UnreadCount;

			if (EventDataReader.TargetEmuData.Event.UnreadMailList != null)
			{
				foreach (var m in EventDataReader.TargetEmuData.Event.UnreadMailList)
				{
					if (m.UnreadCnt <= count)
					{
						if (srcBase != null)
						{
							if (srcBase.UnreadCnt >= m.UnreadCnt)
							{
								continue;
							}
						}
						srcBase = m;
					}
				}
			}

			return ReadCommonEventData(srcBase);
		}

		/// <summary>
		/// The replace entry is matched with IsMatchConditionDefData and converted to its home form
		/// before the mascot data is built. Base entries are used as they are, with no null check.
		/// </summary>
		public override List<EventData> ReadCommonDefaultEventData(CommonDefaultEvent commonDefaultEvent)
		{
			if (commonDefaultEvent == null || commonDefaultEvent.BaseDataList.Count == 0)
			{
				return ReadDefaultEventData();
			}

			var dataList = new List<EventData>();
			var replace = commonDefaultEvent.ReplaceDataList.FirstOrDefault(q => EventDataReader.IsMatchConditionDefData(q));

			if (replace != null)
			{
				replace = EventDataReader.ConvertReplaceDefDataToHome(replace);
				dataList.Add(new EventData { mascotDataList = EventDataReader.CreateReplaceDefaultMascotData(replace) });
			}
			else
			{
				foreach (var data in commonDefaultEvent.BaseDataList)
				{
					dataList.Add(new EventData { mascotDataList = EventDataReader.CreateBaseDefaultMascotData(data) });
				}
			}

			return dataList;
		}

		/// <summary>
		/// Replace and base entries are converted for the current ChargeIndex, and entries that do
		/// not convert are skipped. The first converted replace entry whose condition matches wins
		/// and is converted to its home form.
		/// </summary>
		public override List<EventData> ReadChargeEventData(ChargeEvent chargeEvent)
		{
			if (chargeEvent == null || chargeEvent.BaseDataList.Count == 0)
			{
				return ReadDefaultEventData();
			}

			var dataList = new List<EventData>();
			ReplaceDefault replaceDef = null;

			foreach (var replace in chargeEvent.ReplaceDataList)
			{
				var repCharge = EventDataReader.ConvertReplaceChargeData(replace, EventDataReader.Condition.ChargeIndex);
				if (repCharge == null)
				{
					continue;
				}

				if (EventDataReader.IsMatchConditionDefData(repCharge) == true)
				{
					replaceDef = repCharge;
					break;
				}
			}

			if (replaceDef != null)
			{
				replaceDef = EventDataReader.ConvertReplaceDefDataToHome(replaceDef);
				dataList.Add(new EventData { mascotDataList = EventDataReader.CreateReplaceDefaultMascotData(replaceDef) });
			}
			else
			{
				foreach (var data in chargeEvent.BaseDataList)
				{
					var baseCharge = EventDataReader.ConvertBaseChargeData(data, EventDataReader.Condition.ChargeIndex);
					if (baseCharge == null)
					{
						continue;
					}

					dataList.Add(new EventData { mascotDataList = EventDataReader.CreateBaseDefaultMascotData(baseCharge) });
				}

				// When no base entry converts for the current index, the method writes MIDDLE into
				// the shared Condition.ChargeIndex and reruns the whole method, replace search
				// included. The new index stays in Condition after the method returns.
				if (dataList.Count() == 0)
				{
					EventDataReader.Condition.ChargeIndex = EmulateCondition.ChargeType.MIDDLE;
					dataList = this.ReadChargeEventData(chargeEvent);
				}
			}

			return dataList;
		}
		
		/// <summary>
		/// Follows the same path as the charge reader, using BatteryTemperatureIndex. When nothing
		/// converts, it falls back to the default event data and leaves the index unchanged.
		/// </summary>
		public override List<EventData> ReadBatteryTemperatureEventData(BatteryTemperatureEvent batterytemperatureEvent)
		{
			if (batterytemperatureEvent == null || batterytemperatureEvent.BaseDataList.Count == 0)
			{
				return ReadDefaultEventData();
			}

			var dataList = new List<EventData>();
			ReplaceDefault replaceDef = null;

			foreach (var replace in batterytemperatureEvent.ReplaceDataList)
			{
				var repBat = EventDataReader.ConvertReplaceBatteryTemperatureData(replace, EventDataReader.Condition.BatteryTemperatureIndex);
				if (repBat == null)
				{
					continue;
				}

				if (EventDataReader.IsMatchConditionDefData(repBat) == true)
				{
					replaceDef = repBat;
					break;
				}
			}

			if (replaceDef != null)
			{
				replaceDef = EventDataReader.ConvertReplaceDefDataToHome(replaceDef);
				dataList.Add(new EventData { mascotDataList = EventDataReader.CreateReplaceDefaultMascotData(replaceDef) });
			}
			else
			{
				foreach (var data in batterytemperatureEvent.BaseDataList)
				{
					var baseBat = EventDataReader.ConvertBaseBatteryTemperatureData(data, EventDataReader.Condition.BatteryTemperatureIndex);
					if (baseBat == null)
					{
						continue;
					}

					dataList.Add(new EventData { mascotDataList = EventDataReader.CreateBaseDefaultMascotData(baseBat) });
				}

				if (dataList.Count() == 0)
				{
					dataList = this.ReadDefaultEventData();
				}
			}

			return dataList;
		}

		/// <summary>
		/// Follows the same path as the battery-temperature reader, using IlluminanceIndex and
		/// falling back to the default event data.
		/// </summary>
		public override List<EventData> ReadIlluminanceEventData(IlluminanceEvent illuminanceEvent)
		{
			if (illuminanceEvent == null || illuminanceEvent.BaseDataList.Count == 0)
			{
				return ReadDefaultEventData();
			}

			var dataList = new List<EventData>();
			ReplaceDefault replaceDef = null;

			foreach (var replace in illuminanceEvent.ReplaceDataList)
			{
				var repIll = EventDataReader.ConvertReplaceIlluminanceData(replace, EventDataReader.Condition.IlluminanceIndex);
				if (repIll == null)
				{
					continue;
				}

				if (EventDataReader.IsMatchConditionDefData(repIll) == true)
				{
					replaceDef = repIll;
					break;
				}
			}

			if (replaceDef != null)
			{
				replaceDef = EventDataReader.ConvertReplaceDefDataToHome(replaceDef);
				dataList.Add(new EventData { mascotDataList = EventDataReader.CreateReplaceDefaultMascotData(replaceDef) });
			}
			else
			{
				foreach (var data in illuminanceEvent.BaseDataList)
				{
					var baseIll = EventDataReader.ConvertBaseIlluminanceData(data, EventDataReader.Condition.IlluminanceIndex);
					if (baseIll == null)
					{
						continue;
					}

					dataList.Add(new EventData { mascotDataList = EventDataReader.CreateBaseDefaultMascotData(baseIll) });
				}

				if (dataList.Count() == 0)
				{
					dataList = this.ReadDefaultEventData();
				}
			}

			return dataList;
		}

		/// <summary>
		/// Only the first shake event whose ShakeId equals Condition.ShakeID is used; with no
		/// match, the default event data is returned.
		/// </summary>
		public override List<EventData> ReadShakeEventData(List<ShakeEvent> shakeEventDataList)
		{
			ShakeEvent eventData = null;

			if (shakeEventDataList != null && shakeEventDataList.Count > 0)
			{
				eventData = shakeEventDataList.Where(x => x.ShakeId.Equals(EventDataReader.Condition.ShakeID)).FirstOrDefault();
			}

			if (eventData == null || eventData.BaseDataList.Count == 0)
			{
				return ReadDefaultEventData();
			}

			var dataList = new List<EventData>();
			ReplaceDefault replaceDef = null;

			foreach (var replace in eventData.ReplaceDataList)
			{
				// A replace entry counts as matching when any one of its six sub-elements is
				// present and its conditions match.
				if ((replace.Slide != null && EventDataReader.IsMatchCondition(replace.Slide.ConditionIdList))
				    || (replace.Fix != null && EventDataReader.IsMatchCondition(replace.Fix.ConditionIdList))
				    || (replace.Random != null && EventDataReader.IsMatchCondition(replace.Random.ConditionIdList))
				    || (replace.Remove != null && EventDataReader.IsMatchCondition(replace.Remove.ConditionIdList))
				    || (replace.Evacuating != null && EventDataReader.IsMatchCondition(replace.Evacuating.ConditionIdList))
				    || (replace.Evacuated != null && EventDataReader.IsMatchCondition(replace.Evacuated.ConditionIdList)))
				{
					replaceDef = EventDataReader.ConvertReplaceShakeData(replace);
					replaceDef = EventDataReader.ConvertReplaceDefDataToHome(replaceDef);
					break;
				}
			}

			// A match is used only if conversion produced slide, fix or random data. For example,
			// an entry that matched only through Remove or Evacuating leaves these null, so the
			// base list is used instead.
			if (replaceDef != null && (replaceDef.slideData != null || replaceDef.fixData != null || replaceDef.randomData != null))
			{
				dataList.Add(new EventData { mascotDataList = EventDataReader.CreateReplaceDefaultMascotData(replaceDef) });
			}
			else
			{
				foreach (var data in eventData.BaseDataList)
				{
					// Shake base entries are converted without an index, unlike the charge,
					// battery, illuminance and weather readers.
					var baseShake = EventDataReader.ConvertBaseShakeData(data);
					if (baseShake == null)
					{
						continue;
					}

					dataList.Add(new EventData { mascotDataList = EventDataReader.CreateBaseDefaultMascotData(baseShake) });
				}
			}

			return dataList;
		}

		/// <summary>
		/// Replace selection goes through getMatchRepEvent, the same search isFixedEvent uses, so
		/// the data chosen here and the mascot's centring in GetControlList come from the same
		/// entry.
		/// </summary>
		public override List<EventData> ReadWeatherEventData(WeatherEvent weatherEvent)
		{
			if (weatherEvent == null || weatherEvent.BaseDataList.Count == 0)
			{
				return ReadDefaultEventData();
			}

			var dataList = new List<EventData>();
			ReplaceWeatherElement replaceWeather = getMatchRepEvent(weatherEvent);

			if (replaceWeather != null)
			{
				dataList.Add(new EventData { mascotDataList = EventDataReader.CreateReplaceWeatherMascotData(replaceWeather) });
			}
			else
			{
				foreach (var weatherBase in weatherEvent.BaseDataList)
				{
					var baseWeather = EventDataReader.ConvertBaseWeatherData(weatherBase, EventDataReader.Condition.WeatherIndex);
					if (baseWeather == null)
					{
						continue;
					}

					dataList.Add(new EventData { mascotDataList = EventDataReader.CreateBaseWeatherMascotData(baseWeather) });
				}

				if (dataList.Count() == 0)
				{
					dataList = this.ReadDefaultEventData();
				}
			}

			return dataList;
		}

		/// <summary>
		/// The entry found is passed to ReadCommonEventData; because its base list is non-empty,
		/// that call builds data directly and does not fall back here again.
		/// </summary>
		public override List<EventData> ReadDefaultMascot()
		{
			if(EventDataReader.TargetEmuData.Event.InformationList.Count() > 0)
			{
				foreach(var m in EventDataReader.TargetEmuData.Event.InformationList)
				{
					// Only action "00" with base data counts as the default mascot; null entries are
					// skipped.
					if(m != null && m.ActionNo.Equals("00") && m.BaseDataList.Count > 0)
					{
						return ReadCommonEventData(m);
					}
				}
			}
			// Null, not an empty list, when no information entry with action "00" has base data;
			// callers must handle null.
			return null;
		}

		/// <summary>
		/// Decides whether the free mascot starts centred. It is true for SCREEN_ON with base data,
		/// and for WEATHER when a base entry converts for the current weather index or a replace
		/// entry matches; every other event type gives false.
		/// </summary>
		private bool isFixedEvent(EmulateCondition condition, MachiCharData data) 
		{
			bool ret = false;

			switch (condition.Event)
			{
				case EmulateCondition.EventType.SCREEN_ON:
					if (data.Event.ScreenOn != null && data.Event.ScreenOn.BaseDataList.Count() > 0)
					{
						ret = true;
					}
					break;
				case EmulateCondition.EventType.WEATHER:
					// The weather index is read from EventDataReader.Condition, not from the
					// condition parameter.
					ret = data.Event.Weather != null && data.Event.Weather.BaseDataList.Exists(q => EventDataReader.ConvertBaseWeatherData(q, EventDataReader.Condition.WeatherIndex) != null);
					if (ret == false && data.Event.Weather != null)
					{
						ret = getMatchRepEvent(data.Event.Weather) != null ? true : false;
					}
					break;
				default:
					ret = false;
					break;
			}

			return ret;
		}

		/// <summary>
		/// Returns the first replace element that converts for the current WeatherIndex and whose
		/// ConditionIdList matches, or null when there is none.
		/// </summary>
		private ReplaceWeatherElement getMatchRepEvent(WeatherEvent weatherEvent)
		{
			ReplaceWeatherElement replaceWeather = null;
			foreach (var replace in weatherEvent.ReplaceDataList)
			{
				var repWeather = EventDataReader.ConvertReplaceWeatherData(replace, EventDataReader.Condition.WeatherIndex);
				if (repWeather == null)
				{
					continue;
				}

				if (EventDataReader.IsMatchCondition(repWeather.ConditionIdList) == true)
				{
					replaceWeather = repWeather;
					break;
				}
			}
			return replaceWeather;
		}

	}
}
