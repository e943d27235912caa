/*
 * Models the base settings of an event as an XML fragment with optional slide, fix and random
 * children plus a priority string, and checks them through a shared ErrorChecker. The outer
 * Validation requires that at least one of the three children is present, and only then hands the
 * same root, checker, index and heading to each present child. Each child checks its mascot ID in
 * stages: first format and the 0–99 range, then that it is not empty, then an image lookup in
 * root. The slide and random children also require a speed from 0 to 200. The four-argument
 * overloads build the target label from the zero-based index before delegating to the
 * five-argument ones.
 */
using System.Xml.Serialization;
using MachiCharTool.Common;
using MachiCharTool.Exceptions;
using MachiCharTool.Messages;

namespace MachiCharTool.Data
{
    /// <summary>
    /// 基本：イベント QDmeu_event_d.xsd 「base_default」に相当するクラス
    /// </summary>
    public class BaseDefault
    {
        /// <summary>
        /// XMLの<slide>要素に対応する要素。
        /// スライド
        /// </summary>
        [XmlElement("slide", Order = 1)]
        public SlideBase slideData { get; set; }

        /// <summary>
        /// XMLの<fix>要素に対応する要素。
        /// 固定
        /// </summary>
        [XmlElement("fix", Order = 2)]
        public FixBase fixData { get; set; }

        /// <summary>
        /// XMLの<random>要素に対応する要素。
        /// ランダム区分
        /// </summary>
        [XmlElement("random", Order = 3)]
        public RandomBase randomData { get; set; }

        /// <summary>
        /// XMLの<priority>要素に対応する要素。
        /// 表示優先度
        /// </summary>
        [XmlElement("priority", Order = 4)]
        public string Priority { get; set; }

        /// <summary>
        /// デフォルトコンストラクタ
        /// </summary>
        public BaseDefault()
        {
            // Every child starts null, so XmlSerializer writes no slide, fix or random element
            // until one is assigned, and Validation reports an error while all three are still
            // null.
            this.slideData = null;
            this.fixData = null;
            this.randomData = null;
            // Priority is never examined by Validation in this class.
            this.Priority = null;
        }

        /// <summary>
        /// バリデーション (データの整合性チェック)
        /// </summary>
        /// <param name="root">ルート</param>
        /// <param name="checker">チェック</param>
        /// <param name="index">編集対象のパート</param>
        /// <param name="prefix">エラー時の見出し</param>
        public void Validation(MachiCharData root, ErrorChecker checker, int index, string prefix)
        {
            // The label shows the part number one-based with at least two digits: index 0 becomes
            // "01", index 9 becomes "10", and index 99 becomes "100".
            Validation(root, checker, index, prefix, string.Format(MachiCharTool.Messages.Message.EV_CMB_BASE_PREFIX_N, (index + 1).ToString("00")));
        }

		/// <summary>
		/// バリデーション (データの整合性チェック)
		/// </summary>
		/// <param name="root">ルート</param>
		/// <param name="checker">チェック</param>
		/// <param name="index">編集対象のパート</param>
		/// <param name="prefix">エラー時の見出し</param>
		/// <param name="targetData">対象データ</param>
		public void Validation(MachiCharData root, ErrorChecker checker, int index, string prefix, string targetData)
		{
			// The IsError result gates the rest. The children are visited only when no error is
			// reported for the all-null case, so an empty base yields just this one message from
			// here.
			if (!checker.IsError(
					() => slideData == null && fixData == null && randomData == null,
					new TopicInfo(prefix, string.Format(MachiCharTool.Messages.Message.ERRMSG_EV_ANY_BASE_ENABLE , targetData))))
			{
				// Each present child is validated in turn with the same arguments, so a base with
				// both slide and random set can report errors from both.
				if(slideData != null)
				{
					slideData.Validation(root, checker, index, prefix, targetData);
				}

				if(fixData != null)
				{
					fixData.Validation(root, checker, index, prefix, targetData);
				}

				if(randomData != null)
				{
					randomData.Validation(root, checker, index, prefix, targetData);
				}
			}
		}

        /// <summary>
        /// 基本：イベント スライド用
        /// </summary>
        public class SlideBase
        {
            /// <summary>
            /// XMLの<mascot_id>要素に対応する要素。
            /// マスコットID
            /// </summary>
            [XmlElement("mascot_id", Order = 1)]
            public string MascotId { get; set; }

            /// <summary>
            /// XMLの<speed>要素に対応する要素。
            /// スピード
            /// </summary>
            [XmlElement("speed", Order = 2)]
            public int? Speed { get; set; }

            /// <summary>
            /// XmlSerializer finds this method by its ShouldSerialize name pattern; returning false
            /// while Speed is null keeps the speed element out of the output.
            /// </summary>
            public bool ShouldSerializeSpeed()
            {
                return Speed.HasValue;
            }

            /// <summary>
            /// デフォルトコンストラクタ
            /// </summary>
            public SlideBase()
            {
                // MascotId starts empty rather than null, so a new slide serializes an empty
                // mascot_id element. Validation reports an error for it, from either the
                // format/range stage or the emptiness stage, until an ID is filled in.
                this.MascotId = string.Empty;
                this.Speed = null;
            }

            /// <summary>
            /// バリデーション (データの整合性チェック)
            /// </summary>
            /// <param name="root">ルート</param>
            /// <param name="checker">チェック</param>
            /// <param name="index">編集対象のパート</param>
            /// <param name="prefix">エラー時の見出し</param>
            public void Validation(MachiCharData root, ErrorChecker checker, int index, string prefix)
            {
                Validation(root, checker, index, prefix,
                    string.Format(MachiCharTool.Messages.Message.EV_CMB_BASE_PREFIX_N, (index + 1).ToString("00")));
            }

			/// <summary>
			/// バリデーション (データの整合性チェック)
			/// </summary>
			/// <param name="root">ルート</param>
			/// <param name="checker">チェック</param>
			/// <param name="index">編集対象のパート</param>
			/// <param name="prefix">エラー時の見出し</param>
			/// <param name="message">対象データ</param>
			public void Validation(MachiCharData root, ErrorChecker checker, int index, string prefix, string message)
			{
				// The ID checks run in three nested stages, each only when the one before reports
				// no error: format plus the 0–99 range, then non-empty, then whether root holds a
				// non-blank side picture for that ID. An ID that fails an early stage never
				// reaches the image lookup.
				if (!checker.IsError(
						() => (!ErrorCheckUtil.CheckIdFormat(MascotId) || !ErrorCheckUtil.CheckIntRange(MascotId, 0, 99, true)),
					new TopicInfo(prefix, string.Format(MachiCharTool.Messages.ErrorMessage.ERRDLGMSG_INVALID_VALUE_MASCOT_SLIDE, message))))
				{
					if (!checker.IsError(
							() => string.IsNullOrEmpty(MascotId),
						new TopicInfo(prefix, string.Format(MachiCharTool.Messages.Message.ERRMSG_EV_ANY_BASE_SLIDE, message))))
					{
						checker.ErrorCheck(
								() => !ErrorCheckUtil.CheckNotBlankPictureSide(root, MascotId),
							new TopicInfo(prefix, string.Format(MachiCharTool.Messages.ErrorMessage.ERRDLGMSG_NO_IMAGE_SLIDE, message)));
					}
				}

				// Speed is checked independently of the ID, so both groups can report at once. A
				// missing value is reported under the fixed default-event heading instead of
				// prefix. Only a present value reaches the inclusive range test: 0 and 200 pass,
				// while -1 and 201 fail.
				if(!checker.IsError(
						() => Speed == null,
					new TopicInfo(MachiCharTool.Messages.Message.ERRDLG_PREFIX_DEFAULTEVENT, string.Format(MachiCharTool.Messages.ErrorMessage.ERRDLGMSG_NO_VALUE_SPEED_SLIDE, message))))
				{
					checker.ErrorCheck(
							() => 0 > Speed || 200 < Speed,
						new TopicInfo(prefix, string.Format(MachiCharTool.Messages.ErrorMessage.ERRDLGMSG_INVALID_VALUE_SPEED_SLIDE, message)));
				}
			}
        }

        /// <summary>
        ///  基本：イベント 固定用
        /// </summary>
        public class FixBase
        {
            /// <summary>
            /// XMLの<mascot_id>要素に対応する要素。
            /// マスコットID
            /// </summary>
            [XmlElement("mascot_id", Order = 1)]
            public string MascotId { get; set; }

            /// <summary>
            /// デフォルトコンストラクタ
            /// </summary>
            public FixBase()
            {
                // Starting empty means a fix with no ID always fails one of the stages in
                // Validation: the format/range stage or the emptiness stage.
                this.MascotId = string.Empty;
            }

            /// <summary>
            /// バリデーション (データの整合性チェック)
            /// </summary>
            /// <param name="root">ルート</param>
            /// <param name="checker">チェック</param>
            /// <param name="index">編集対象のパート</param>
            /// <param name="prefix">エラー時の見出し</param>
            public void Validation(MachiCharData root, ErrorChecker checker, int index, string prefix)
            {
                Validation(root, checker, index, prefix,
                    string.Format(MachiCharTool.Messages.Message.EV_CMB_BASE_PREFIX_N, (index + 1).ToString("00")));
            }

			/// <summary>
			/// バリデーション (データの整合性チェック)
			/// </summary>
			/// <param name="root">ルート</param>
			/// <param name="checker">チェック</param>
			/// <param name="index">編集対象のパート</param>
			/// <param name="prefix">エラー時の見出し</param>
			/// <param name="message">対象データ</param>
			public void Validation(MachiCharData root, ErrorChecker checker, int index, string prefix, string message)
			{
				// Same three-stage ID check as the slide, but the last stage looks for a fixed
				// picture through CheckNotBlankPictureFix, and there is no speed to check.
				if(!checker.IsError(
						() => (!ErrorCheckUtil.CheckIdFormat(MascotId) || !ErrorCheckUtil.CheckIntRange(MascotId, 0, 99, true)),
					new TopicInfo(prefix, string.Format(MachiCharTool.Messages.ErrorMessage.ERRDLGMSG_INVALID_VALUE_MASCOT_FIX, message))))
				{
					if(!checker.IsError(
							() => string.IsNullOrEmpty(MascotId),
						new TopicInfo(prefix, string.Format(MachiCharTool.Messages.Message.ERRMSG_EV_ANY_BASE_FIX, message))))
					{
						checker.ErrorCheck(
								() => !ErrorCheckUtil.CheckNotBlankPictureFix(root, MascotId),
							new TopicInfo(prefix,string.Format(MachiCharTool.Messages.ErrorMessage.ERRDLGMSG_NO_IMAGE_FIX, message)));
					}
				}
			}
		}

        /// <summary>
        /// 基本：イベント ランダム区分用
        /// </summary>
        public class RandomBase
        {
            /// <summary>
            /// XMLの<mascot_id>要素に対応する要素。
            /// マスコットID
            /// </summary>
            [XmlElement("mascot_id", Order = 1)]
            public string MascotId { get; set; }

            /// <summary>
            /// XMLの<speed>要素に対応する要素。
            /// スピード
            /// </summary>
            [XmlElement("speed", Order = 2)]
            public int? Speed { get; set; }

            /// <summary>
            /// As in SlideBase, this omits the speed element from the XML while Speed is null.
            /// </summary>
            public bool ShouldSerializeSpeed()
            {
                return Speed.HasValue;
            }


            /// <summary>
            /// デフォルトコンストラクタ
            /// </summary>
            public RandomBase()
            {
                this.MascotId = string.Empty;
                this.Speed = null;
            }

            /// <summary>
            /// バリデーション (データの整合性チェック)
            /// </summary>
            /// <param name="root">ルート</param>
            /// <param name="checker">チェック</param>
            /// <param name="index">編集対象のパート</param>
            /// <param name="prefix">エラー時の見出し</param>
            public void Validation(MachiCharData root, ErrorChecker checker, int index, string prefix)
            {
                Validation(root, checker, index, prefix,
                    string.Format(MachiCharTool.Messages.Message.EV_CMB_BASE_PREFIX_N, (index + 1).ToString("00")));
            }

			/// <summary>
			/// バリデーション (データの整合性チェック)
			/// </summary>
			/// <param name="root">ルート</param>
			/// <param name="checker">チェック</param>
			/// <param name="index">編集対象のパート</param>
			/// <param name="prefix">エラー時の見出し</param>
			/// <param name="targetData">対象データ</param>
			public void Validation(MachiCharData root, ErrorChecker checker, int index, string prefix, string targetData)
			{
				// Mirrors the slide checks. The final image stage uses the side-picture lookup
				// with the slide no-image message, while the other messages are the
				// random-specific ones.
				if(!checker.IsError(
						() => (!ErrorCheckUtil.CheckIdFormat(MascotId) || !ErrorCheckUtil.CheckIntRange(MascotId, 0, 99, true)),
					new TopicInfo(prefix, string.Format(MachiCharTool.Messages.ErrorMessage.ERRDLGMSG_INVALID_VALUE_MASCOT_RANDOM, targetData))))
				{
					if(!checker.IsError(
							() => string.IsNullOrEmpty(MascotId),
						new TopicInfo(prefix, string.Format(MachiCharTool.Messages.Message.ERRMSG_EV_ANY_BASE_RANDOM, targetData))))
					{
						checker.ErrorCheck(
								() => !ErrorCheckUtil.CheckNotBlankPictureSide(root, MascotId),
							new TopicInfo(prefix, string.Format(MachiCharTool.Messages.ErrorMessage.ERRDLGMSG_NO_IMAGE_SLIDE, targetData)));
					}
				}

				// Here a missing speed is reported under the caller's prefix. A present value must
				// lie in 0–200 inclusive.
				if (!checker.IsError(
						() => Speed == null,
					new TopicInfo(prefix, string.Format(MachiCharTool.Messages.ErrorMessage.ERRDLGMSG_NO_VALUE_SPEED_RANDOM, targetData))))
				{
					checker.ErrorCheck(
							() => 0 > Speed || 200 < Speed,
						new TopicInfo(prefix, string.Format(MachiCharTool.Messages.ErrorMessage.ERRDLGMSG_INVALID_VALUE_SPEED_RANDOM, targetData)));
				}
			}
        }
    }
}
