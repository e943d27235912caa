/*
 * Holds the settings for one emulator run: the phone display, scale, screen mode, date, the event
 * and action to play, and the values chosen for event-specific options such as charge level,
 * battery temperature, illuminance, weather, shake ID, unread count and fixed phrase. The
 * constructor gives every option a default, so a new instance needs no further setup except
 * PhoneCondition, which starts null. Setting DataString is the only way to change Data and
 * DataNumber from outside. The nested ChargeType, BatteryTemperatureType, IlluminanceType and
 * WeatherType classes define the int codes that the matching *Index properties hold, each with a
 * static map from code to message text.
 */
using System;
using System.Collections.Generic;
using MachiCharTool.Common;
using MachiCharTool.Data;
using MachiCharTool.Messages;

namespace MachiCharTool.Emulator.Data
{
    public class EmulateCondition
    {

        public PhoneCondition PhoneCondition { get; set; }

        public float Magnification { get; set; }

        public EmulationType Emulation { get; set; }

        public DateTime Date { get; set; }

        public EventType Event { get; set; }

        public ActionType Action { get; set; }

        public bool IsMoveAction
        {
            get
            {
                // True only for SLIDE and RANDOM. IsDefaultAction adds FIX, so VOICE, REMOVE,
                // EVACUATING and EVACUATED are the actions for which both are false.
                return (Action == ActionType.SLIDE || Action == ActionType.RANDOM);
            }
        }

        public bool IsDefaultAction
        {
            get
            {
                return IsMoveAction || Action == ActionType.FIX;
            }
        }

        public string DataString
        {
            set
            {
                // Write-only. BaseDataPrefix is checked first, so a value containing both prefixes
                // is read as BASE data. A value containing neither prefix leaves Data and
                // DataNumber unchanged, and a null value throws at Contains.
                if (value.Contains(MachiCharDef.BaseDataPrefix))
                {
                    Data = DataType.BASE;
                    // Replace strips every occurrence of the prefix, not just a leading one. What
                    // remains must be a whole decimal number for Int32.Parse, which accepts
                    // surrounding white space and a sign.
                    string data = value.Replace(MachiCharDef.BaseDataPrefix, "");
                    try
                    {
                        DataNumber = Int32.Parse(data);
                    }
                    catch (Exception)
                    {
                        // Any parse failure, including an empty remainder or a number beyond int
                        // range, sets 0 instead of propagating.
                        DataNumber = 0;
                    }

                }
                else if (value.Contains(MachiCharDef.EventPrefix))
                {
                    Data = DataType.REPLACE;
                    string data = value.Replace(MachiCharDef.EventPrefix, "");
                    try
                    {
                        DataNumber = Int32.Parse(data);
                    }
                    catch (Exception)
                    {
                        DataNumber = 0;
                    }
                }
            }
        }

        /// <summary>
        /// Private setters: only the constructor and DataString assign Data and DataNumber.
        /// </summary>
        public DataType Data { get; private set; }
        
        public int DataNumber { get; private set; }

        public string EventNumber { get; set; }
        

        public int UnreadCount { get; set; }
        public int FixedPhraseIndex { get; set; }


        // Shake
        public List<String> ShakeIDList { get; set; }
        public string ShakeID { get; set; }

        // Charge
        public class ChargeType
        {
            public const int FULL = 0;
            public const int SUFFICIENT = 1;
            public const int MIDDLE = 2;
            public const int LOW = 3;

            /// <summary>
            /// Keys are the four constants above, 0 to 3, each mapped to a message text from
            /// Message.
            /// </summary>
            private static Dictionary<int, String> eventList = new Dictionary<int, string>() {
                { FULL, Message.CMB_CHARGE_FULL },
                { SUFFICIENT, Message.CMB_CHARGE_SUFFICIENT },
                { MIDDLE, Message.CMB_CHARGE_MIDDLE },
                { LOW, Message.CMB_CHARGE_LOW },
            };

            public static Dictionary<int, String> EventList
            {
                get {
                    // Returns the shared static dictionary itself, so every caller sees the same
                    // map.
                    return eventList;
                }
                private set { }
            }
        }
        /// <summary>
        /// Holds one of the ChargeType codes; nothing here checks that the value is a key of
        /// ChargeType.EventList.
        /// </summary>
        public int ChargeIndex { get; set; }

        // BatteryTemperature
        public class BatteryTemperatureType
        {
            public const int LOW = 0;

            private static Dictionary<int, String> eventList = new Dictionary<int, string>() {
                { LOW, Message.CMB_BATTERYTEMPERATURE_LOW },
            };

            public static Dictionary<int, String> EventList
            {
                get
                {
                    return eventList;
                }
                private set { }
            }
        }
        public int BatteryTemperatureIndex { get; set; }

        // Illuminance
        public class IlluminanceType
        {
            public const int HIGH = 0;
            public const int LOW = 1;

            private static Dictionary<int, String> eventList = new Dictionary<int, string>() {
                { HIGH, Message.CMB_ILLUMINANCE_HIGH },
                { LOW, Message.CMB_ILLUMINANCE_LOW },
            };

            public static Dictionary<int, String> EventList
            {
                get
                {
                    return eventList;
                }
                private set { }
            }
        }
        public int IlluminanceIndex { get; set; }

        // Weather
        public class WeatherType
        {
            public const int SUNNY = 0;
            public const int CLOUDY = 1;
            public const int RAIN = 2;
            public const int HEAVYRAIN = 3;
            public const int SNOW = 4;
            public const int THUNDER = 5;

            private static Dictionary<int, String> eventList = new Dictionary<int, string>() {
                { SUNNY, Message.CMB_WEATHER_SUNNY },
                { CLOUDY, Message.CMB_WEATHER_CLOUDY },
                { RAIN, Message.CMB_WEATHER_RAIN },
                { HEAVYRAIN, Message.CMB_WEATHER_HEAVYRAIN },
                { SNOW, Message.CMB_WEATHER_SNOW },
                { THUNDER, Message.CMB_WEATHER_THUNDER },
            };

            public static Dictionary<int, String> EventList
            {
                get
                {
                    return eventList;
                }
                private set { }
            }
        }
        public int WeatherIndex { get; set; }

        public EmulateCondition()
        {
            // Left null, so a PhoneCondition must be assigned before anything reads mascot or
            // popup sizes through it.
            PhoneCondition = null;
            Magnification = 0.5f;
            Emulation = EmulationType.HOME;
            // DateTime.Today is the current local date with the time part at midnight.
            Date = DateTime.Today;
            Event = EventType.DEFAULT;
            Action = ActionType.SLIDE;
            Data = DataType.BASE;
            DataNumber = 0;
            // Kept as a two-digit string rather than a number.
            EventNumber = "00";
            UnreadCount = 0;
            FixedPhraseIndex = 0;
            ChargeIndex = ChargeType.MIDDLE;
            BatteryTemperatureIndex = BatteryTemperatureType.LOW;
            IlluminanceIndex = IlluminanceType.HIGH;
            // Starts empty rather than null, so callers can add to it directly; ShakeID is not set
            // here and stays null until assigned.
            ShakeIDList = new List<string>();
            WeatherIndex = WeatherType.SUNNY;
        }

        public enum EmulationType
        {
            HOME,
            APP,
            VOICE,
            FORCE
        }
        public enum EventType
        {
            DEFAULT,
            ALARM,
            SCHEDULE,
            ABSENCE,
            RECEIVED,
            UNREAD,
            INFORMATION,
            EVACUATING,
            EVACUATED,
            ENCIRCLED,
            STARTUP,
            ACCEPT,
            RECOGNIZING,
            INTERPRETING,
            MACHICHARREAD,
            UNDETECTED,
            UNRECOGNIZABLE,
            INTERPRETED,
            // 置き換え専用イベント
            REPLACE_STARTUP,
            LOCKSCREEN_DISPLAY,
            TIMER_EXPIRE_ANNOUNCEMENT,
            TIMER_EXPIRE_RINGING,
            HEADSET,
            CHARGE,
            BATTERY_TEMPERATURE,
            ILLUMINANCE,
            SCREEN_ON,
            SHAKE,
            WEATHER,
        }
        public enum ActionType
        {
            SLIDE,
            FIX,
            RANDOM,
            VOICE,
            REMOVE,
            EVACUATING,
            EVACUATED
        }
        public enum DataType
        {
            BASE,
            REPLACE
        }
    }
}
