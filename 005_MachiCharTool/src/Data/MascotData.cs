/*
 * Describes one mascot entry: an id attribute plus an animation with optional center, right and
 * left image lists. Validation checks the id first and then hands the same id down to Animation,
 * which forwards it to each direction that is present. Each direction builds a title from the
 * mascot name, the id and its own label, then passes its images, the root data and the checker to
 * ErrorCheckUtil.ImageErrCheck. The three direction classes differ only in their label and element
 * name.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

using MessageXML = MachiCharTool.Messages.Message;
using ErrorMessageXML = MachiCharTool.Messages.ErrorMessage;
using MachiCharTool.Exceptions;
using MachiCharTool.Common;

namespace MachiCharTool.Data
{
    /// <summary>
    /// マスコットのアニメ情報を管理するデータ構造
    /// </summary>
    public class MascotData
    {
        /// <summary>
        /// 通し番号
        /// </summary>
        [XmlAttribute("id")]
        public string SerialNo { get; set; }


        [XmlElement("animation", Order = 1)]
        public Animation AnimationInfo { get; set; }

        /// <summary>
        /// SerialNo starts as an empty string rather than null, so a new entry fails the empty-id
        /// check in Validation until an id is set.
        /// </summary>
        public MascotData()
        {
            SerialNo = string.Empty;
            AnimationInfo = new Animation();
        }

        public void Validation(MachiCharData root, ErrorChecker checker)
        {
            // The id checks run in this order: a missing id is reported, the format test applies
            // only to a non-empty id, and the 0 to 99 range test is then applied to the id as
            // given.
            checker.IsError(() => string.IsNullOrEmpty(SerialNo), new TopicInfo($"[{MessageXML.MASCOT_CONTENT_NAME}]", ErrorMessageXML.ERRDLGMSG_NO_VALUE));
            checker.ErrorCheck(() => !string.IsNullOrEmpty(SerialNo) && !ErrorCheckUtil.CheckIdFormat(SerialNo), new TopicInfo($"[{MessageXML.MASCOT_CONTENT_NAME}]", ErrorMessageXML.ERRDLGMSG_INCALID_VALUE));
            checker.ErrorCheck(() => !ErrorCheckUtil.CheckIntRange(SerialNo, 0, 99, true), new TopicInfo($"[{MessageXML.MASCOT_CONTENT_NAME}]", ErrorMessageXML.ERRDLGMSG_RANGE_MASCOT));
            // Animation is validated even when the id checks failed, so image errors still appear,
            // with the id text, possibly empty, inside their titles.
            AnimationInfo.Validation(SerialNo, root, checker);
        }

        /// <summary>
        /// アニメ情報名
        /// </summary>
        public class Animation
        {
            /// <summary>
            /// 仲門情報
            /// </summary>
            [XmlElement("center", Order = 1)]
            public Center center { get; set; }

            /// <summary>
            /// 右向き情報
            /// </summary>
            [XmlElement("right", Order = 2)]
            public Right right { get; set; }

            /// <summary>
            /// 左向き情報
            /// </summary>
            [XmlElement("left", Order = 3)]
            public Left left { get; set; }

            public Animation()
            {
                // Directions are null by default, so an animation element that omits center, right
                // or left keeps that direction null after XmlSerializer fills the object.
                center = null;
                right = null;
                left = null;
            }

            public void Validation(string serialNo, MachiCharData root, ErrorChecker checker)
            {
                // The null-conditional calls skip absent directions, so a mascot with no direction
                // elements produces no image errors here.
                center?.Validation(serialNo, root, checker);
                right?.Validation(serialNo, root, checker);
                left?.Validation(serialNo, root, checker);
            }

            /// <summary>
            /// 仲門情報管理構造
            /// </summary>
            public class Center
            {
                public Center()
                {
                    ImageList = new List<string>();
                }

                /// <summary>
                /// アニメ画像リスト
                /// </summary>
                [XmlElement("image", Order = 1)]
                public List<string> ImageList { get; set; }
                public void Validation(string serialNo, MachiCharData root, ErrorChecker checker)
                {
                    // For id "3", the title holds the mascot content name followed by 3 in one
                    // bracket pair and the center image label in a second pair, which ties each
                    // message to its entry and direction.
                    var title = $"[{MessageXML.MASCOT_CONTENT_NAME}{serialNo}][{MessageXML.MC_LBL_CENTER_IMAGE}]";
                    ErrorCheckUtil.ImageErrCheck(serialNo, ImageList, title, root, checker);
                }
            }

            /// <summary>
            /// 右向き情報管理構造
            /// </summary>
            public class Right
            {
                public Right()
                {
                    ImageList = new List<string>();
                }

                /// <summary>
                /// アニメ画像リスト
                /// </summary>
                [XmlElement("image", Order = 1)]
                public List<string> ImageList { get; set; }
                public void Validation(string serialNo, MachiCharData root, ErrorChecker checker)
                {
                    var title = $"[{MessageXML.MASCOT_CONTENT_NAME}{serialNo}][{MessageXML.MC_LBL_RIGHT_IMAGE}]";
                    ErrorCheckUtil.ImageErrCheck(serialNo, ImageList, title, root, checker);
                }
            }

            /// <summary>
            /// 左向き情報管理構造
            /// </summary>
            public class Left
            {
                public Left()
                {
                    ImageList = new List<string>();
                }

                /// <summary>
                /// アニメ画像リスト
                /// </summary>
                [XmlElement("image", Order = 1)]
                public List<string> ImageList { get; set; }
                public void Validation(string serialNo, MachiCharData root, ErrorChecker checker)
                {
                    var title = $"[{MessageXML.MASCOT_CONTENT_NAME}{serialNo}][{MessageXML.MC_LBL_LEFT_IMAGE}]";
                    ErrorCheckUtil.ImageErrCheck(serialNo, ImageList, title, root, checker);
                }
            }
        }
    }
}
