/*
 * Describes event switching rules for weather, charge level, battery temperature, illuminance,
 * shake and intent as XML-serializable classes, with Order attributes fixing the element sequence.
 * Charge, battery temperature, illuminance and shake each come as a Base/Replace pair; the replace
 * side of shake carries condition ID lists. Each Validation builds a row label from the zero-based
 * event index and wraps it in a per-state description. It then hands that label to child
 * Validation calls, which record problems in the shared ErrorChecker and check IDs against the
 * root data. Some parents also require that certain children be present before the children are
 * checked.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using MachiCharTool.Common;

namespace MachiCharTool.Data
{
	// 天気切り替え
    public class ReplaceWeather : ReplaceDuplicated
    {
		#region プロパティ

		/// <summary>
		/// 晴れ
		/// </summary>
		[XmlElement("sunny", Order = 1)]
		public ReplaceWeatherElement Sunny { get; set; }

	    /// <summary>
		/// 曇り
		/// </summary>
		[XmlElement("cloudy", Order = 2)]
		public ReplaceWeatherElement Cloudy { get; set; }

	    /// <summary>
		/// 雨
		/// </summary>
		[XmlElement("rain", Order = 3)]
		public ReplaceWeatherElement Rain { get; set; }

	    /// <summary>
		/// 強い雨
		/// </summary>
		[XmlElement("heavy_rain", Order = 4)]
		public ReplaceWeatherElement HeavyRain { get; set; }

	    /// <summary>
		/// 雪
		/// </summary>
		[XmlElement("snow", Order = 5)]
		public ReplaceWeatherElement Snow { get; set; }

	    /// <summary>
		/// 雷雨
		/// </summary>
		[XmlElement("thunder", Order = 6)]
		public ReplaceWeatherElement Thunder { get; set; }

		/// <summary>
		/// 優先度
		/// </summary>
		[XmlElement("priority", Order = 7)]
		public string Priority { get; set; }

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public ReplaceWeather() : base()
		{
			// Every weather slot starts null, so Validation skips any weather element the XML does
			// not supply. XmlSerializer builds the object through this constructor and assigns
			// only the elements that appear.
			Sunny = null;
			Cloudy = null;
			Rain = null;
			HeavyRain = null;
			Snow = null;
			Thunder = null;
			Priority = null;
		}

		#endregion

		#region メソッド

		/// <summary>
		/// エラーチェック
		/// </summary>
		/// <param name="root">XMLデータ</param>
		/// <param name="checker">エラーチェック</param>
		/// <param name="index">イベント番号</param>
		/// <param name="prefix">プレフィックス(表示用)</param>
		public override void Validation(MachiCharData root, Exceptions.ErrorChecker checker, int index, string prefix)
		{
			// The one-based event number is zero-padded to two digits before it goes into the
			// replace-side label, so index 0 gives "01" and index 11 gives "12". Each
			// weather-specific message below wraps this label.
			string errPrefix = string.Format(Messages.Message.EV_CMB_REP_PREFIX_N, (index + 1).ToString("00"));
			// All six weather states are optional here and none is required. Each present state
			// checks its own mascot ID and condition IDs against root, under the shared prefix and
			// a description naming that weather.
			if (Sunny != null)
            {
				Sunny.Validation(root, checker, index, prefix, string.Format(Messages.ErrorMessage.ERRDLGMSG_WEATHER_SUNNY, errPrefix));
            }
			if (Cloudy != null)
            {
				Cloudy.Validation(root, checker, index, prefix, string.Format(Messages.ErrorMessage.ERRDLGMSG_WEATHER_CLOUDY, errPrefix));
            }
			if (Rain != null)
            {
				Rain.Validation(root, checker, index, prefix, string.Format(Messages.ErrorMessage.ERRDLGMSG_WEATHER_RAIN, errPrefix));
            }
			if (HeavyRain != null)
            {
				HeavyRain.Validation(root, checker, index, prefix, string.Format(Messages.ErrorMessage.ERRDLGMSG_WEATHER_HEAVYRAIN, errPrefix));
            }
			if (Snow != null)
            {
				Snow.Validation(root, checker, index, prefix, string.Format(Messages.ErrorMessage.ERRDLGMSG_WEATHER_SNOW, errPrefix));
            }
			if (Thunder != null)
            {
				Thunder.Validation(root, checker, index, prefix, string.Format(Messages.ErrorMessage.ERRDLGMSG_WEATHER_THUNDER, errPrefix));
            }
		}

		#endregion
    }

	// 充電状態切り替え
	public class BaseCharge : BaseDuplicated
	{
		#region プロパティ

		/// <summary>
		/// 充電状態 満充電
		/// </summary>
		[XmlElement("full", Order = 1)]
		public BaseDefault Full { get; set; }

		/// <summary>
		/// 充電状態 十分
		/// </summary>
		[XmlElement("sufficient", Order = 2)]
		public BaseDefault Sufficient { get; set; }

		/// <summary>
		/// 充電状態 充電中
		/// </summary>
		[XmlElement("middle", Order = 3)]
		public BaseDefault Middle { get; set; }

		/// <summary>
		/// 充電状態 低下
		/// </summary>
		[XmlElement("low", Order = 4)]
		public BaseDefault Low { get; set; }

		/// <summary>
		/// 優先度
		/// </summary>
		[XmlElement("priority", Order = 5)]
		public string Priority { get; set; }

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public BaseCharge()
            : base()
		{
			// Middle is the only charge state created up front, so it holds an empty BaseDefault
			// even when the XML has no middle element. Full, sufficient and low stay null unless
			// they are supplied.
			Middle = new BaseDefault();
			Full = null;
			Sufficient = null;
			Low = null;
			Priority = null;
		}

		#endregion

		#region メソッド

		/// <summary>
		/// エラーチェック
		/// </summary>
		/// <param name="root">XMLデータ</param>
		/// <param name="checker">エラーチェック</param>
		/// <param name="index">イベント番号</param>
		/// <param name="prefix">プレフィックス(表示用)</param>
		public override void Validation(MachiCharData root, Exceptions.ErrorChecker checker, int index, string prefix)
		{
			// This label uses the base-side prefix format rather than the replace one, with the
			// same "00" padding of index + 1.
			string errPrefix = string.Format(Messages.Message.EV_CMB_BASE_PREFIX_N, (index + 1).ToString("00"));
			if (Full != null)
			{
				Full.Validation(root, checker, index, prefix, string.Format(Messages.ErrorMessage.ERRDLGMSG_CHARGE_FULL, errPrefix));
			}
			if (Sufficient != null)
			{
				Sufficient.Validation(root, checker, index, prefix, string.Format(Messages.ErrorMessage.ERRDLGMSG_CHARGE_SUFFICIENT, errPrefix));
			}
			// Middle is the required charge state and is reported with the no-value message when
			// null. Full, sufficient and low are only checked when present.
			checker.ErrorCheck(() => Middle == null,
				new Exceptions.TopicInfo(Messages.Message.ERRDLG_PREFIX_CHARGEEVENT,
					string.Format(Messages.Message.ERRMSG_NO_VALUE, string.Format(Messages.ErrorMessage.ERRDLGMSG_CHARGE_MIDDLE, errPrefix))));
			Middle.Validation(root, checker, index, prefix, string.Format(Messages.ErrorMessage.ERRDLGMSG_CHARGE_MIDDLE, errPrefix));
			if (Low != null)
			{
				Low.Validation(root, checker, index, prefix, string.Format(Messages.ErrorMessage.ERRDLGMSG_CHARGE_LOW, errPrefix));
			}
		}

		#endregion
	}

	// 充電状態切り替え
	public class ReplaceCharge : ReplaceDuplicated
	{
		#region プロパティ

		/// <summary>
		/// 充電状態 満充電
		/// </summary>
		[XmlElement("full", Order = 1)]
		public ReplaceDefault Full { get; set; }

		/// <summary>
		/// 充電状態 十分
		/// </summary>
		[XmlElement("sufficient", Order = 2)]
		public ReplaceDefault Sufficient { get; set; }

		/// <summary>
		/// 充電状態 充電中
		/// </summary>
		[XmlElement("middle", Order = 3)]
		public ReplaceDefault Middle { get; set; }

		/// <summary>
		/// 充電状態 低下
		/// </summary>
		[XmlElement("low", Order = 4)]
		public ReplaceDefault Low { get; set; }

		/// <summary>
		/// 優先度
		/// </summary>
		[XmlElement("priority", Order = 5)]
		public string Priority { get; set; }

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public ReplaceCharge()
			: base()
		{
			// As on the base side, only Middle is pre-created, here as an empty ReplaceDefault,
			// while the other three states start null.
			Middle = new ReplaceDefault();
			Full = null;
			Sufficient = null;
			Low = null;
			Priority = null;
		}

		#endregion

		#region メソッド

		/// <summary>
		/// エラーチェック
		/// </summary>
		/// <param name="root">XMLデータ</param>
		/// <param name="checker">エラーチェック</param>
		/// <param name="index">イベント番号</param>
		/// <param name="prefix">プレフィックス(表示用)</param>
		public override void Validation(MachiCharData root, Exceptions.ErrorChecker checker, int index, string prefix)
		{
			// The checks have the same shape as BaseCharge, with middle required and the other
			// states optional, but the label comes from the replace-side prefix format.
			string errPrefix = string.Format(Messages.Message.EV_CMB_REP_PREFIX_N, (index + 1).ToString("00"));
			if (Full != null)
			{
				Full.Validation(root, checker, index, prefix, string.Format(Messages.ErrorMessage.ERRDLGMSG_CHARGE_FULL, errPrefix));
			}
			if (Sufficient != null)
			{
				Sufficient.Validation(root, checker, index, prefix, string.Format(Messages.ErrorMessage.ERRDLGMSG_CHARGE_SUFFICIENT, errPrefix));
			}
			checker.ErrorCheck(() => Middle == null,
				new Exceptions.TopicInfo(Messages.Message.ERRDLG_PREFIX_CHARGEEVENT,
					string.Format(Messages.Message.ERRMSG_NO_VALUE, string.Format(Messages.ErrorMessage.ERRDLGMSG_CHARGE_MIDDLE, errPrefix))));
			Middle.Validation(root, checker, index, prefix, string.Format(Messages.ErrorMessage.ERRDLGMSG_CHARGE_MIDDLE, errPrefix));
			if (Low != null)
			{
				Low.Validation(root, checker, index, prefix, string.Format(Messages.ErrorMessage.ERRDLGMSG_CHARGE_LOW, errPrefix));
			}
		}

		#endregion
	}

	// バッテリ温度切り替え
	public class BaseBatteryTemperature : BaseDuplicated
	{
		#region プロパティ

		/// <summary>
		/// バッテリ温度 低下
		/// </summary>
		[XmlElement("low", Order = 1)]
		public BaseDefault Low { get; set; }

		/// <summary>
		/// 優先度
		/// </summary>
		[XmlElement("priority", Order = 2)]
		public string Priority { get; set; }

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public BaseBatteryTemperature()
            : base()
		{
			// Low starts as an empty BaseDefault, so it is non-null even when the XML has no low
			// element. Validation below calls it without a null test.
			Low = new BaseDefault();
			Priority = null;
		}

		#endregion

		#region メソッド

		/// <summary>
		/// エラーチェック
		/// </summary>
		/// <param name="root">XMLデータ</param>
		/// <param name="checker">エラーチェック</param>
		/// <param name="index">イベント番号</param>
		/// <param name="prefix">プレフィックス(表示用)</param>
		public override void Validation(MachiCharData root, Exceptions.ErrorChecker checker, int index, string prefix)
		{
			string errPrefix = string.Format(Messages.Message.EV_CMB_BASE_PREFIX_N, (index + 1).ToString("00"));
			// Low temperature is the only state this switch has, and its check runs on every call.
			Low.Validation(root, checker, index, prefix, string.Format(Messages.ErrorMessage.ERRDLGMSG_BATTERY_TEMPERATURE_LOW, errPrefix));
		}

		#endregion
	}

	// バッテリ温度切り替え
	public class ReplaceBatteryTemperature : ReplaceDuplicated
	{
		#region プロパティ

		/// <summary>
		/// バッテリ温度 低下
		/// </summary>
		[XmlElement("low", Order = 1)]
		public ReplaceDefault Low { get; set; }

		/// <summary>
		/// 優先度
		/// </summary>
		[XmlElement("priority", Order = 2)]
		public string Priority { get; set; }

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public ReplaceBatteryTemperature()
			: base()
		{
			// The constructor pre-creates Low here as well, but Validation still tests it for null
			// before use.
			Low = new ReplaceDefault();
			Priority = null;
		}

		#endregion

		#region メソッド

		/// <summary>
		/// エラーチェック
		/// </summary>
		/// <param name="root">XMLデータ</param>
		/// <param name="checker">エラーチェック</param>
		/// <param name="index">イベント番号</param>
		/// <param name="prefix">プレフィックス(表示用)</param>
		public override void Validation(MachiCharData root, Exceptions.ErrorChecker checker, int index, string prefix)
		{
			string errPrefix = string.Format(Messages.Message.EV_CMB_REP_PREFIX_N, (index + 1).ToString("00"));
			// On the replace side the low-temperature state is optional, so nothing is reported
			// when it is absent.
			if (Low != null)
			{
				Low.Validation(root, checker, index, prefix, string.Format(Messages.ErrorMessage.ERRDLGMSG_BATTERY_TEMPERATURE_LOW, errPrefix));
			}
		}

		#endregion
	}

	// 照度切り替え
	public class BaseIlluminance : BaseDuplicated
	{
		#region プロパティ

		/// <summary>
		/// 照度 高
		/// </summary>
		[XmlElement("high", Order = 1)]
		public BaseDefault High { get; set; }

		/// <summary>
		/// 照度 低
		/// </summary>
		[XmlElement("low", Order = 2)]
		public BaseDefault Low { get; set; }

		/// <summary>
		/// 優先度
		/// </summary>
		[XmlElement("priority", Order = 3)]
		public string Priority { get; set; }

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public BaseIlluminance()
            : base()
		{
			// Both levels start null, and Validation requires that the XML supply at least one of
			// them.
			High = null;
			Low = null;
			Priority = null;
		}

		#endregion

		#region メソッド

		/// <summary>
		/// エラーチェック
		/// </summary>
		/// <param name="root">XMLデータ</param>
		/// <param name="checker">エラーチェック</param>
		/// <param name="index">イベント番号</param>
		/// <param name="prefix">プレフィックス(表示用)</param>
		public override void Validation(MachiCharData root, Exceptions.ErrorChecker checker, int index, string prefix)
		{
			string errPrefix = string.Format(Messages.Message.EV_CMB_BASE_PREFIX_N, (index + 1).ToString("00"));
			// At least one of High or Low must be present. When both are null, one error is
			// recorded and neither child is checked. Otherwise each present level validates
			// itself; for example, with only High set, High is checked and Low is skipped.
			if (!checker.IsError(() => High == null && Low == null,
				new Exceptions.TopicInfo(prefix, string.Format(Messages.Message.ERRMSG_EV_HIGH_OR_LOW_ILLUMINANCE_ENABLE, errPrefix))))
			{
				if (High != null)
				{
					High.Validation(root, checker, index, prefix, string.Format(Messages.ErrorMessage.ERRDLGMSG_ILLUMINANCE_HIGH, errPrefix));
				}
				if (Low != null)
				{
					Low.Validation(root, checker, index, prefix, string.Format(Messages.ErrorMessage.ERRDLGMSG_ILLUMINANCE_LOW, errPrefix));
				}
			}
		}

		#endregion
	}

	// 照度切り替え
	public class ReplaceIlluminance : ReplaceDuplicated
	{
		#region プロパティ

		/// <summary>
		/// 照度 高
		/// </summary>
		[XmlElement("high", Order = 1)]
		public ReplaceDefault High { get; set; }

		/// <summary>
		/// 照度 低
		/// </summary>
		[XmlElement("low", Order = 2)]
		public ReplaceDefault Low { get; set; }

		/// <summary>
		/// 優先度
		/// </summary>
		[XmlElement("priority", Order = 3)]
		public string Priority { get; set; }

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public ReplaceIlluminance()
            : base()
		{
			High = null;
			Low = null;
			Priority = null;
		}

		#endregion

		#region メソッド

		/// <summary>
		/// エラーチェック
		/// </summary>
		/// <param name="root">XMLデータ</param>
		/// <param name="checker">エラーチェック</param>
		/// <param name="index">イベント番号</param>
		/// <param name="prefix">プレフィックス(表示用)</param>
		public override void Validation(MachiCharData root, Exceptions.ErrorChecker checker, int index, string prefix)
		{
			string errPrefix = string.Format(Messages.Message.EV_CMB_REP_PREFIX_N, (index + 1).ToString("00"));
			// This applies the same at-least-one rule as the base illuminance check, labelled with
			// the replace-side prefix.
			if (!checker.IsError(() => High == null && Low == null,
				new Exceptions.TopicInfo(prefix, string.Format(Messages.Message.ERRMSG_EV_HIGH_OR_LOW_ILLUMINANCE_ENABLE, errPrefix))))
			{
				if (High != null)
				{
					High.Validation(root, checker, index, prefix, string.Format(Messages.ErrorMessage.ERRDLGMSG_ILLUMINANCE_HIGH, errPrefix));
				}
				if (Low != null)
				{
					Low.Validation(root, checker, index, prefix, string.Format(Messages.ErrorMessage.ERRDLGMSG_ILLUMINANCE_LOW, errPrefix));
				}
			}
		}

		#endregion
	}

	// シェイク切り替え
	public class BaseShake : BaseDuplicated
	{
		#region サブクラス

		/// <summary>
		/// シェイク切り替え共通部情報
		/// </summary>
		public class BaseShakeCommon
		{
			/// <summary>
			/// マスコットID
			/// </summary>
			[XmlElement("mascot_id", Order = 1)]
			public string MascotId { get; set; }

			/// <summary>
			/// コンストラクタ
			/// </summary>
			public BaseShakeCommon()
			{
				// The default is the empty string rather than null, so the ID checks in Validation
				// run against "" when the XML has no mascot_id.
				MascotId = string.Empty;
			}

			/// <summary>
			/// エラーチェック
			/// </summary>
			/// <param name="root">XMLデータ</param>
			/// <param name="checker">エラーチェック</param>
			/// <param name="prefix">プレフィックス(表示用)</param>
			/// <param name="targetData">対象データ</param>
			public virtual void Validation(MachiCharData root, Exceptions.ErrorChecker checker, string prefix, string targetData)
			{
				// The checks cascade. Format and the 0–99 range are tested first. The empty-value
				// check runs only when that step reports no error, and only an ID that is also
				// non-empty reaches the image lookup in root.
				if (!checker.IsError(() => !ErrorCheckUtil.CheckIdFormat(MascotId) || !ErrorCheckUtil.CheckIntRange(MascotId, 0, 99, true),
					new Exceptions.TopicInfo(prefix, string.Format(Messages.ErrorMessage.ERRDLGMSG_INVALID_VALUE_MASCOT, targetData))))
				{
					if (!checker.IsError(() => string.IsNullOrEmpty(MascotId),
						new Exceptions.TopicInfo(prefix, string.Format(Messages.Message.ERRMSG_EV_ANY_BASE, targetData))))
					{
						checker.ErrorCheck(() => !ErrorCheckUtil.CheckNotBlankPictureFix(root, MascotId),
							new Exceptions.TopicInfo(prefix, string.Format(Messages.ErrorMessage.ERRDLGMSG_NO_IMAGE_FIX, targetData)));
					}
				}
			}
		}

		#endregion

		#region プロパティ

		/// <summary>
		/// シェイク_スライド
		/// </summary>
		[XmlElement("slide", Order = 1)]
		public BaseDefault.SlideBase Slide { get; set; }

		/// <summary>
		/// シェイク_固定
		/// </summary>
		[XmlElement("fix", Order = 2)]
		public BaseDefault.FixBase Fix { get; set; }

		/// <summary>
		/// シェイク_ランダム
		/// </summary>
		[XmlElement("random", Order = 3)]
		public BaseDefault.RandomBase Random { get; set; }

		/// <summary>
		/// シェイク取り除く
		/// </summary>
		[XmlElement("remove", Order = 4)]
		public BaseShakeCommon Remove { get; set; }

		/// <summary>
		/// シェイク特定状態へ移行中
		/// </summary>
		[XmlElement("evacuating", Order = 5)]
		public BaseShakeCommon Evacuating { get; set; }

		/// <summary>
		/// シェイク特定状態へ移行完了
		/// </summary>
		[XmlElement("evacuated", Order = 6)]
		public BaseShakeCommon Evacuated { get; set; }

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public BaseShake() : base()
		{
			// All six shake parts start null. Validation still demands that one of slide, fix or
			// random be supplied.
			Slide = null;
			Fix = null;
			Random = null;
			Remove = null;
			Evacuating = null;
			Evacuated = null;
		}

		#endregion

		#region メソッド

		/// <summary>
		/// エラーチェック
		/// </summary>
		/// <param name="root">XMLデータ</param>
		/// <param name="checker">エラーチェック</param>
		/// <param name="index">イベント番号</param>
		/// <param name="prefix">プレフィックス(表示用)</param>
		public override void Validation(MachiCharData root, Exceptions.ErrorChecker checker, int index, string prefix)
		{
			string errPrefix = string.Format(Messages.Message.EV_CMB_BASE_PREFIX_N, (index + 1).ToString("00"));
			// A base shake needs at least one of slide, fix or random. If all three are null, one
			// error is recorded and none of them is validated. Remove, evacuating and evacuated
			// sit outside this guard and are checked whenever present, whatever the outcome above.
			if (!checker.IsError(() => Slide == null && Fix == null && Random == null,
				new Exceptions.TopicInfo(prefix, string.Format(Messages.Message.ERRMSG_EV_ANY_BASE_ENABLE, errPrefix))))
			{
				if (Slide != null)
				{
					Slide.Validation(root, checker, index, prefix);
				}
				if (Fix != null)
				{
					Fix.Validation(root, checker, index, prefix);
				}
				if (Random != null)
				{
					Random.Validation(root, checker, index, prefix);
				}
			}
			if (Remove != null)
			{
				// The common parts take no index, so the event number reaches their messages only
				// through errPrefix embedded in targetData.
				Remove.Validation(root, checker, prefix, string.Format(Messages.ErrorMessage.ERRDLGMSG_SHAKE_REMOVE, errPrefix));
			}
			if (Evacuating != null)
			{
				Evacuating.Validation(root, checker, prefix, string.Format(Messages.ErrorMessage.ERRDLGMSG_SHAKE_EVACUATING, errPrefix));
			}
			if (Evacuated != null)
			{
				Evacuated.Validation(root, checker, prefix, string.Format(Messages.ErrorMessage.ERRDLGMSG_SHAKE_EVACUATED, errPrefix));
			}
		}

		#endregion
	}

	// シェイク切り替え
	public class ReplaceShake : ReplaceDuplicated
	{
		#region サブクラス

		/// <summary>
		/// シェイク切り替え共通
		/// </summary>
		public class ReplaceShakeCommon : BaseShake.BaseShakeCommon
		{
			/// <summary>
			/// コンディションID
			/// </summary>
			[XmlElement("condition_id", Order = 2)]
			public List<string> ConditionIdList { get; set; }

			/// <summary>
			/// コンストラクタ
			/// </summary>
			public ReplaceShakeCommon()
			{
				// Repeated condition_id elements are collected into this list. It starts empty, so
				// a shake part without any condition_id has Count 0 and triggers the required-list
				// error in Validation.
				ConditionIdList = new List<string>();
			}

			/// <summary>
			/// エラーチェック
			/// </summary>
			/// <param name="root">XMLデータ</param>
			/// <param name="checker">エラーチェック</param>
			/// <param name="prefix">プレフィックス(表示用)</param>
			/// <param name="targetData">対象データ</param>
			public override void Validation(MachiCharData root, Exceptions.ErrorChecker checker, string prefix, string targetData)
			{
				// The inherited mascot ID checks run first, and their outcome does not stop the
				// condition checks that follow.
				base.Validation(root, checker, prefix, targetData);
				// At least one condition ID is required. Each entry is checked for format and the
				// 0–99 range, and only an entry that passes is looked up in root. Messages number
				// entries from 1, so the third ID is reported as 3.
				if (!checker.IsError(() => 0 >= ConditionIdList.Count,
					new Exceptions.TopicInfo(prefix, string.Format(Messages.Message.ERRMSG_EV_ANY_REP, targetData))))
				{
					for (int i = 0; i < ConditionIdList.Count; i++)
					{
						if (!checker.IsError(() => !ErrorCheckUtil.CheckIdFormat(ConditionIdList[i])
							|| !ErrorCheckUtil.CheckIntRange(ConditionIdList[i], 0, 99, true),
							new Exceptions.TopicInfo(prefix, string.Format(Messages.ErrorMessage.ERRDLGMSG_INVALID_VALUE_CONDITION, targetData, (i + 1).ToString()))))
						{
							checker.ErrorCheck(() => !ErrorCheckUtil.ExistsConditionData(root, ConditionIdList[i]),
								new Exceptions.TopicInfo(prefix, string.Format(Messages.Message.ERRMSG_COND_FIX_NOT_EXIST, targetData, (i + 1))));
						}
					}
				}
			}
		}

		#endregion

		#region プロパティ

		/// <summary>
		/// シェイク_スライド
		/// </summary>
		[XmlElement("slide", Order = 1)]
		public ReplaceDefault.SlideRep Slide { get; set; }

		/// <summary>
		/// シェイク_固定
		/// </summary>
		[XmlElement("fix", Order = 2)]
		public ReplaceDefault.FixRep Fix { get; set; }

		/// <summary>
		/// シェイク_ランダム
		/// </summary>
		[XmlElement("random", Order = 3)]
		public ReplaceDefault.RandomRep Random { get; set; }

		/// <summary>
		/// シェイク取り除く
		/// </summary>
		[XmlElement("remove", Order = 4)]
		public ReplaceShakeCommon Remove { get; set; }

		/// <summary>
		/// シェイク特定キャラクター移行中
		/// </summary>
		[XmlElement("evacuating", Order = 5)]
		public ReplaceShakeCommon Evacuating { get; set; }

		/// <summary>
		/// シェイク特定キャラクター移行完了
		/// </summary>
		[XmlElement("evacuated", Order = 6)]
		public ReplaceShakeCommon Evacuated { get; set; }

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public ReplaceShake() : base()
		{
			// Unlike BaseShake, this variant requires none of slide, fix or random. Every part is
			// validated only when present.
			Slide = null;
			Fix = null;
			Random = null;
			Remove = null;
			Evacuating = null;
			Evacuated = null;
		}

		#endregion

		#region メソッド

		/// <summary>
		/// エラーチェック
		/// </summary>
		/// <param name="root">XMLデータ</param>
		/// <param name="checker">エラーチェック</param>
		/// <param name="index">イベント番号</param>
		/// <param name="prefix">プレフィックス(表示用)</param>
		public override void Validation(MachiCharData root, Exceptions.ErrorChecker checker, int index, string prefix)
		{
			// The replace-side label for this event wraps each shake part's message the same way
			// as in the base variant.
			string errPrefix = string.Format(Messages.Message.EV_CMB_REP_PREFIX_N, (index + 1).ToString("00"));
			if (Slide != null)
			{
				Slide.Validation(root, checker, index, prefix);
			}
			if (Fix != null)
			{
				Fix.Validation(root, checker, index, prefix);
			}
			if (Random != null)
			{
				Random.Validation(root, checker, index, prefix);
			}
			if (Remove != null)
			{
				Remove.Validation(root, checker, prefix, string.Format(Messages.ErrorMessage.ERRDLGMSG_SHAKE_REMOVE, errPrefix));
			}
			if (Evacuating != null)
			{
				Evacuating.Validation(root, checker, prefix, string.Format(Messages.ErrorMessage.ERRDLGMSG_SHAKE_EVACUATING, errPrefix));
			}
			if (Evacuated != null)
			{
				Evacuated.Validation(root, checker, prefix, string.Format(Messages.ErrorMessage.ERRDLGMSG_SHAKE_EVACUATED, errPrefix));
			}
		}

		#endregion
	}

	// Intentシェイク切り替え
	public class IntentShake
	{
		#region サブクラス

		/// <summary>
		/// Intentシェイク切り替え Extra
		/// </summary>
		public class ShakeExtra
		{
			/// <summary>
			/// Key
			/// </summary>
			[XmlElement("key", Order = 1)]
			public string Key { get; set;}

			/// <summary>
			/// 値
			/// </summary>
			[XmlElement("value", Order = 2)]
			public string Value { get; set; }

			/// <summary>
			/// フォーマット
			/// </summary>
			[XmlElement("format", Order = 3)]
			public string Format { get; set; }

			/// <summary>
			/// コンストラクタ
			/// </summary>
			public ShakeExtra()
			{
				// Each field stays null unless the XML supplies it, and Validation treats null and
				// empty the same.
				Key = null;
				Value = null;
				Format = null;
			}

			/// <summary>
			/// エラーチェック
			/// </summary>
			/// <param name="root">XMLデータ</param>
			/// <param name="checker">エラーチェック</param>
            /// <param name="index">イベント番号</param>
			/// <param name="prefix">プレフィックス(表示用)</param>
			public void Validation(MachiCharData root, Exceptions.ErrorChecker checker, int index, string prefix)
			{
				// An extra entry is flagged only when key, value and format are all null or empty,
				// so filling any one field avoids the error. Index is the entry's zero-based
				// position in the Extra list and goes into the message unchanged.
				checker.IsError(() => string.IsNullOrEmpty(Key) && string.IsNullOrEmpty(Value) && string.IsNullOrEmpty(Format),
					new Exceptions.TopicInfo(prefix, string.Format(Messages.Message.ERRMSG_EV_EXTRA, index)));
			}
		}

		#endregion

		#region プロパティ

		/// <summary>
		/// パッケージネーム
		/// </summary>
		[XmlElement("packageName", Order = 1)]
		public string PackageName { get; set; }

		/// <summary>
		/// クラス名
		/// </summary>
		[XmlElement("className", Order = 2)]
		public string ClassName { get; set; }

		/// <summary>
		/// アクション
		/// </summary>
		[XmlElement("action", Order = 3)]
		public string Action { get; set; }

		/// <summary>
		/// データ
		/// </summary>
		[XmlElement("data", Order = 4)]
		public string Data { get; set; }

		/// <summary>
		/// カテゴリ
		/// </summary>
		[XmlElement("category", Order = 5)]
		public string Category { get; set; }

		/// <summary>
		/// MIMEタイプ
		/// </summary>
		[XmlElement("type", Order = 6)]
		public string Type { get; set; }

		/// <summary>
		/// その他の値
		/// </summary>
		[XmlElement("extra", Order = 7)]
		public List<ShakeExtra> Extra { get; set; }

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public IntentShake()
		{
			// Null here marks an intent field that the XML did not supply, which is what
			// Validation tests for.
			PackageName = null;
			ClassName = null;
			Action = null;
			Data = null;
			Category = null;
			Type = null;
			Extra = null;
		}

		#endregion

		#region メソッド

		/// <summary>
		/// エラーチェック
		/// </summary>
		/// <param name="root">XMLデータ</param>
		/// <param name="checker">エラーチェック</param>
		/// <param name="prefix">プレフィックス(表示用)</param>
		public void Validation(MachiCharData root, Exceptions.ErrorChecker checker, string prefix)
		{
			// hasData becomes true as soon as any field is non-null, and an empty string counts.
			// An intent with only an empty action therefore passes, while one with every field
			// null gets the ERRMSG_EV_INTENT error.
			bool hasData = false;
			hasData |= PackageName != null;
			hasData |= ClassName != null;
			hasData |= Action != null;
			hasData |= Data != null;
			hasData |= Category != null;
			hasData |= Type != null;
			hasData |= Extra != null;
			checker.IsError(() => !hasData,
				new Exceptions.TopicInfo(prefix, string.Format(Messages.Message.ERRMSG_EV_INTENT)));
			// Each extra entry is checked on its own, with its zero-based position passed as the
			// index. A null Extra skips the loop.
			if (Extra != null)
			{
				for (int i = 0; i < Extra.Count; ++i)
				{
					Extra[i].Validation(root, checker, i, prefix);
				}
			}
		}

		#endregion
	}
}
