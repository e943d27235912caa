/*
 * Validates up to six weather-specific entries plus a priority, each deserialized from its own XML
 * element. Validation builds one label from the entry's position and passes it to every present
 * weather element, wrapped in a weather-specific message. Absent elements are skipped without
 * error. Priority is carried for serialization but not checked here.
 */
using System.Xml.Serialization;
using MachiCharTool.Common;
using System.Windows.Forms;
using MachiCharTool.Messages;
using MachiCharTool.Exceptions;

namespace MachiCharTool.Data
{
    /// <summary>
    /// Implements the BaseDuplicated contract. The Order values fix the XML element sequence as
    /// sunny, cloudy, rain, heavy_rain, snow, thunder, priority.
    /// </summary>
    public class BaseWeather : BaseDuplicated
    {
        [XmlElement("sunny", Order = 1)]
        public BaseWeatherElement Sunny { get; set; }

        [XmlElement("cloudy", Order = 2)]
        public BaseWeatherElement Cloudy { get; set; }

        [XmlElement("rain", Order = 3)]
        public BaseWeatherElement Rain { get; set; }

        [XmlElement("heavy_rain", Order = 4)]
        public BaseWeatherElement HeavyRain { get; set; }

        [XmlElement("snow", Order = 5)]
        public BaseWeatherElement Snow { get; set; }

        [XmlElement("thunder", Order = 6)]
        public BaseWeatherElement Thunder { get; set; }

        [XmlElement("priority", Order = 7)]
        public string Priority { get; set; }

        public BaseWeather()
        {
            this.Sunny = null;
            this.Cloudy = null;
            this.Rain = null;
            this.HeavyRain = null;
            this.Snow = null;
            this.Thunder = null;
            this.Priority = null;
        }

        public override void Validation(MachiCharData root, ErrorChecker checker, int index, string prefix)
        {
            // Index is zero-based but the label is one-based and two digits: index 0 gives 01 and
            // index 11 gives 12.
            string dataName = string.Format(MachiCharTool.Messages.Message.EV_CMB_BASE_PREFIX_N, (index + 1).ToString("00"));

            // Each null check lets an omitted weather element pass silently, and every present
            // element receives the same index and prefix.
            if (null != this.Sunny)
            {
                this.Sunny.Validation(root, checker, index, prefix, string.Format(ErrorMessage.ERRDLGMSG_WEATHER_SUNNY, dataName));
            }
            if (null != this.Cloudy)
            {
                this.Cloudy.Validation(root, checker, index, prefix, string.Format(ErrorMessage.ERRDLGMSG_WEATHER_CLOUDY, dataName));
            }
            if (null != this.Rain)
            {
                this.Rain.Validation(root, checker, index, prefix, string.Format(ErrorMessage.ERRDLGMSG_WEATHER_RAIN, dataName));
            }
            if (null != this.HeavyRain)
            {
                this.HeavyRain.Validation(root, checker, index, prefix, string.Format(ErrorMessage.ERRDLGMSG_WEATHER_HEAVYRAIN, dataName));
            }
            if (null != this.Snow)
            {
                this.Snow.Validation(root, checker, index, prefix, string.Format(ErrorMessage.ERRDLGMSG_WEATHER_SNOW, dataName));
            }
            if (null != this.Thunder)
            {
                this.Thunder.Validation(root, checker, index, prefix, string.Format(ErrorMessage.ERRDLGMSG_WEATHER_THUNDER, dataName));
            }
        }
    }
}
