using MachiCharTool.Data;


namespace MachiCharTool.Emulator.Data
{
    /// <summary>
    /// エミュレータで使用するデータ
    /// </summary>
    public class EmulatorPatternData
    {
        /// <summary>
        /// パターン
        /// </summary>
        public PatternType Pattern { get; set; }
        /// <summary>
        /// マスコットデータ
        /// </summary>
        public MascotData Mascot { get; set; }
        /// <summary>
        /// ポップアップデータ
        /// </summary>
        public PopupData Popup { get; set; }
        /// <summary>
        /// 移動速度
        /// </summary>
        public int Speed { get; set; }

        /// <summary>
        /// Describes how a pattern is shown: staying, moving, random or as a popup.
        /// </summary>
        public enum PatternType
        {
            STAY,
            MOVE,
            RANDOM,
            POPUP
        }
    }
}
