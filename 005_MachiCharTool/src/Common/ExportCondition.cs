/*
 * Holds export settings as static fields that any code may change; each starts false or zero.
 */
using System.Windows.Forms;

namespace MachiCharTool.Common
{
    public static class ExportCondition
    {
        public static bool isDRM = false;
        public static double drmVersion = 0;
        public static bool includesVoiceData = false;
        public static bool includesDownloader = false;
        public static bool isConvertToWebP = false;
    }
}
