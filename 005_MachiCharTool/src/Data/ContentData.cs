/*
 * Holds the three content size declarations, serialized in the order common_dir, machichara_dir,
 * voiceagent_dir, each wrapping a single size string. The constructor creates all three sections,
 * so a new object has no null section.
 */
using System.Xml.Serialization;

namespace MachiCharTool.Data
{
    /// <summary>
    /// コンテントサイズデータ
    /// </summary>
    public class ContentData : SerializeDataBase
    {
        /// <summary>
        /// 共通コンテンツサイズ宣言用データ
        /// </summary>
        [XmlElement("common_dir", Order = 1)]
        public CommonSize Common { get; set; }
        /// <summary>
        /// マスコットコンテンツサイズ宣言用データ
        /// </summary>
        [XmlElement("machichara_dir", Order = 2)]
        public MachicharaSize Machichara { get; set; }
        /// <summary>
        /// ボイスエージェントコンテンツサイズ宣言用データ
        /// </summary>
        [XmlElement("voiceagent_dir", Order = 3)]
        public VoiceAgentSize VoiceAgent { get; set; }

        /// <summary>
        /// Because each section exists from the start, XmlSerializer writes every wrapper element
        /// for a new object, and reading a document that omits one leaves the empty instance in
        /// place instead of null.
        /// </summary>
        public ContentData()
        {
            Common = new CommonSize();
            Machichara = new MachicharaSize();
            VoiceAgent = new VoiceAgentSize();
        }


    }

    public class CommonSize
    {
        [XmlElement("size")]
        public string Size { get; set; }
    }
    public class MachicharaSize
    {
        [XmlElement("size")]
        public string Size { get; set; }
    }
    public class VoiceAgentSize
    {
        [XmlElement("size")]
        public string Size { get; set; }
    }


}
