/*
 * Holds the mascot assignment for one weather state: the base element carries a mascot ID, and the
 * replace element adds a list of condition IDs. Validation checks these IDs against the character
 * data in root and records each problem through the shared ErrorChecker. A format and range check
 * comes first, then the missing-value check, then the image check, each running only when the
 * previous step found nothing.
 */
using System.Collections.Generic;
using System.Xml.Serialization;
using MachiCharTool.Common;

namespace MachiCharTool.Data
{
	// 天候切り替え要素
    public class BaseWeatherElement
    {
		#region プロパティ

		/// <summary>
		/// マスコットID
		/// </summary>
		[XmlElement("mascot_id", Order = 1)]
        public string MascotId { get; set; }

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public BaseWeatherElement()
        {
			MascotId = string.Empty;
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
		/// <param name="targetData">対象データ</param>
		public void Validation(MachiCharData root, Exceptions.ErrorChecker checker, int index, string prefix, string targetData)
		{
			// For an empty ID, error stays false and the format check is skipped, so an empty ID
			// lands on the missing-value message. A malformed or out-of-range ID, such as one
			// above 99, stops at the invalid-value message.
			bool error = false;
			if (!string.IsNullOrEmpty(MascotId))
			{
				error = checker.IsError(() => !ErrorCheckUtil.CheckIdFormat(MascotId) || !ErrorCheckUtil.CheckIntRange(MascotId, 0, 99, true),
					new Exceptions.TopicInfo(prefix, string.Format(Messages.ErrorMessage.ERRDLGMSG_INVALID_VALUE_MASCOT_FIX, targetData)));
			}
			if (!error && !checker.IsError(() => string.IsNullOrEmpty(MascotId),
				new Exceptions.TopicInfo(prefix, string.Format(Messages.Message.ERRMSG_EV_ANY_BASE_FIX, string.Format(targetData, (index + 1).ToString("00"))))))
			{
				checker.ErrorCheck(() => !ErrorCheckUtil.CheckNotBlankPictureFix(root, MascotId),
					new Exceptions.TopicInfo(prefix, string.Format(Messages.ErrorMessage.ERRDLGMSG_NO_IMAGE_FIX, string.Format(targetData, (index + 1).ToString("00")))));
			}
		}

		#endregion
    }

	// 天候切り替え要素(破棄)
	public class ReplaceWeatherElement
	{
		#region プロパティ

		/// <summary>
		/// マスコットID
		/// </summary>
		[XmlElement("mascot_id", Order = 1)]
		public string MascotId { get; set; }

		/// <summary>
		/// コンディションID
		/// </summary>
		[XmlElement("condition_id", Order = 2)]
		public List<string> ConditionIdList { get; set; }

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public ReplaceWeatherElement()
		{
			MascotId = string.Empty;
			ConditionIdList = new List<string>();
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
		/// <param name="targetData">対象データ</param>
		public void Validation(MachiCharData root, Exceptions.ErrorChecker checker, int index, string prefix, string targetData)
		{
			// The flow matches BaseWeatherElement, except that targetData is used as-is in every
			// message.
			bool error = false;
			if (!string.IsNullOrEmpty(MascotId))
			{
				error = checker.IsError(() => !ErrorCheckUtil.CheckIdFormat(MascotId) || !ErrorCheckUtil.CheckIntRange(MascotId, 0, 99, true),
					new Exceptions.TopicInfo(prefix, string.Format(Messages.ErrorMessage.ERRDLGMSG_INVALID_VALUE_MASCOT_FIX, targetData)));
			}
			if (!error && !checker.IsError(() => string.IsNullOrEmpty(MascotId),
				new Exceptions.TopicInfo(prefix, string.Format(Messages.Message.ERRMSG_EV_ANY_BASE_FIX, targetData))))
			{
				checker.ErrorCheck(() => !ErrorCheckUtil.CheckNotBlankPictureFix(root, MascotId),
					new Exceptions.TopicInfo(prefix, string.Format(Messages.ErrorMessage.ERRDLGMSG_NO_IMAGE_FIX, targetData)));
			}
			// Each condition ID is checked for format and the 0–99 range, and only valid entries
			// are looked up in root; messages number entries from 1. The emptiness check comes
			// after the loop, so an empty list runs no per-entry checks and produces only the
			// missing-list error.
			for (int i = 0; i < ConditionIdList.Count; i++)
			{
				if (!checker.IsError(() => !ErrorCheckUtil.CheckIdFormat(ConditionIdList[i])
					|| !ErrorCheckUtil.CheckIntRange(ConditionIdList[i], 0, 99, true),
					new Exceptions.TopicInfo(prefix, string.Format(Messages.ErrorMessage.ERRDLGMSG_INVALID_VALUE_CONDITION_FIX, targetData, i + 1))))
				{
					checker.ErrorCheck(() => !ErrorCheckUtil.ExistsConditionData(root, ConditionIdList[i]),
						new Exceptions.TopicInfo(prefix, string.Format(Messages.Message.ERRMSG_COND_FIX_NOT_EXIST, targetData, i + 1)));
				}
			}
			checker.ErrorCheck(() => 0 >= ConditionIdList.Count,
				new Exceptions.TopicInfo(prefix, string.Format(Messages.Message.ERRMSG_EV_ANY_REP_FIX, targetData)));
		}

		#endregion
	}
}
