namespace MachiCharTool.Common
{
    /// <summary>The z-order levels of the emulator's image controls.</summary>
    public static class ZOrder
    {
        /// <summary>The backmost level, for the background.</summary>
        public const int ZORDER_LEVEL1 = 1;
    }
}
