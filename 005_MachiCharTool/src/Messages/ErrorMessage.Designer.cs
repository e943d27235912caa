namespace MachiCharTool.Messages {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    // このクラスは StronglyTypedResourceBuilder クラスが ResGen
    // または Visual Studio のようなツールを使用して自動生成されました。
    // メンバーを追加または削除するには、.ResX ファイルを編集して、/str オプションと共に
    // ResGen を実行し直すか、または VS プロジェクトをビルドし直します。
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class ErrorMessage {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal ErrorMessage() {
        }
        
        /// <summary>
        ///   このクラスで使用されているキャッシュされた ResourceManager インスタンスを返します。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("MachiCharTool.Messages.ErrorMessage", typeof(ErrorMessage).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   厳密に型指定されたこのリソース クラスを使用して、すべての resource lookup に対し、現在のスレッドの CurrentUICulture
        ///   プロパティをオーバーライドします。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        internal static string ERRDLGMSG_BATTERY_TEMPERATURE_HIGH {
            get {
                return ResourceManager.GetString("ERRDLGMSG_BATTERY_TEMPERATURE_HIGH", resourceCulture);
            }
        }
        
        internal static string ERRDLGMSG_BATTERY_TEMPERATURE_LOW {
            get {
                return ResourceManager.GetString("ERRDLGMSG_BATTERY_TEMPERATURE_LOW", resourceCulture);
            }
        }
        
        internal static string ERRDLGMSG_CHARGE_FULL {
            get {
                return ResourceManager.GetString("ERRDLGMSG_CHARGE_FULL", resourceCulture);
            }
        }
        
        internal static string ERRDLGMSG_CHARGE_LOW {
            get {
                return ResourceManager.GetString("ERRDLGMSG_CHARGE_LOW", resourceCulture);
            }
        }
        
        internal static string ERRDLGMSG_CHARGE_MIDDLE {
            get {
                return ResourceManager.GetString("ERRDLGMSG_CHARGE_MIDDLE", resourceCulture);
            }
        }
        
        internal static string ERRDLGMSG_CHARGE_SUFFICIENT {
            get {
                return ResourceManager.GetString("ERRDLGMSG_CHARGE_SUFFICIENT", resourceCulture);
            }
        }
        
        internal static string ERRDLGMSG_DUPLICATE_FILE {
            get {
                return ResourceManager.GetString("ERRDLGMSG_DUPLICATE_FILE", resourceCulture);
            }
        }
        
        internal static string ERRDLGMSG_DUPLICATE_ID {
            get {
                return ResourceManager.GetString("ERRDLGMSG_DUPLICATE_ID", resourceCulture);
            }
        }
        
        internal static string ERRDLGMSG_ILLUMINANCE_HIGH {
            get {
                return ResourceManager.GetString("ERRDLGMSG_ILLUMINANCE_HIGH", resourceCulture);
            }
        }
        
        internal static string ERRDLGMSG_ILLUMINANCE_LOW {
            get {
                return ResourceManager.GetString("ERRDLGMSG_ILLUMINANCE_LOW", resourceCulture);
            }
        }
        
        internal static string ERRDLGMSG_INCALID_VALUE {
            get {
                return ResourceManager.GetString("ERRDLGMSG_INCALID_VALUE", resourceCulture);
            }
        }
        
        internal static string ERRDLGMSG_INVALID_ANIMATIONGIF {
            get {
                return ResourceManager.GetString("ERRDLGMSG_INVALID_ANIMATIONGIF", resourceCulture);
            }
        }
        
        internal static string ERRDLGMSG_INVALID_FORMAT_STRING {
            get {
                return ResourceManager.GetString("ERRDLGMSG_INVALID_FORMAT_STRING", resourceCulture);
            }
        }
        
        internal static string ERRDLGMSG_INVALID_VALUE_CONDITION {
            get {
                return ResourceManager.GetString("ERRDLGMSG_INVALID_VALUE_CONDITION", resourceCulture);
            }
        }
        
        internal static string ERRDLGMSG_INVALID_VALUE_CONDITION_FIX {
            get {
                return ResourceManager.GetString("ERRDLGMSG_INVALID_VALUE_CONDITION_FIX", resourceCulture);
            }
        }
        
        internal static string ERRDLGMSG_INVALID_VALUE_CONDITION_RANDOM {
            get {
                return ResourceManager.GetString("ERRDLGMSG_INVALID_VALUE_CONDITION_RANDOM", resourceCulture);
            }
        }
        
        internal static string ERRDLGMSG_INVALID_VALUE_CONDITION_SLIDE {
            get {
                return ResourceManager.GetString("ERRDLGMSG_INVALID_VALUE_CONDITION_SLIDE", resourceCulture);
            }
        }
        
        internal static string ERRDLGMSG_INVALID_VALUE_MASCOT {
            get {
                return ResourceManager.GetString("ERRDLGMSG_INVALID_VALUE_MASCOT", resourceCulture);
            }
        }
        
        internal static string ERRDLGMSG_INVALID_VALUE_MASCOT_FIX {
            get {
                return ResourceManager.GetString("ERRDLGMSG_INVALID_VALUE_MASCOT_FIX", resourceCulture);
            }
        }
        
        internal static string ERRDLGMSG_INVALID_VALUE_MASCOT_RANDOM {
            get {
                return ResourceManager.GetString("ERRDLGMSG_INVALID_VALUE_MASCOT_RANDOM", resourceCulture);
            }
        }
        
        internal static string ERRDLGMSG_INVALID_VALUE_MASCOT_SLIDE {
            get {
                return ResourceManager.GetString("ERRDLGMSG_INVALID_VALUE_MASCOT_SLIDE", resourceCulture);
            }
        }
        
        internal static string ERRDLGMSG_INVALID_VALUE_POPUP {
            get {
                return ResourceManager.GetString("ERRDLGMSG_INVALID_VALUE_POPUP", resourceCulture);
            }
        }
        
        internal static string ERRDLGMSG_INVALID_VALUE_SPEED_RANDOM {
            get {
                return ResourceManager.GetString("ERRDLGMSG_INVALID_VALUE_SPEED_RANDOM", resourceCulture);
            }
        }
        
        internal static string ERRDLGMSG_INVALID_VALUE_SPEED_SLIDE {
            get {
                return ResourceManager.GetString("ERRDLGMSG_INVALID_VALUE_SPEED_SLIDE", resourceCulture);
            }
        }
        
        internal static string ERRDLGMSG_NO_ID {
            get {
                return ResourceManager.GetString("ERRDLGMSG_NO_ID", resourceCulture);
            }
        }
        
        internal static string ERRDLGMSG_NO_IMAGE_FIX {
            get {
                return ResourceManager.GetString("ERRDLGMSG_NO_IMAGE_FIX", resourceCulture);
            }
        }
        
        internal static string ERRDLGMSG_NO_IMAGE_POPUP {
            get {
                return ResourceManager.GetString("ERRDLGMSG_NO_IMAGE_POPUP", resourceCulture);
            }
        }
        
        internal static string ERRDLGMSG_NO_IMAGE_SLIDE {
            get {
                return ResourceManager.GetString("ERRDLGMSG_NO_IMAGE_SLIDE", resourceCulture);
            }
        }
        
        internal static string ERRDLGMSG_NO_VALUE {
            get {
                return ResourceManager.GetString("ERRDLGMSG_NO_VALUE", resourceCulture);
            }
        }
        
        internal static string ERRDLGMSG_NO_VALUE_SPEED_RANDOM {
            get {
                return ResourceManager.GetString("ERRDLGMSG_NO_VALUE_SPEED_RANDOM", resourceCulture);
            }
        }
        
        internal static string ERRDLGMSG_NO_VALUE_SPEED_SLIDE {
            get {
                return ResourceManager.GetString("ERRDLGMSG_NO_VALUE_SPEED_SLIDE", resourceCulture);
            }
        }
        
        internal static string ERRDLGMSG_NOTFOUND_FILE {
            get {
                return ResourceManager.GetString("ERRDLGMSG_NOTFOUND_FILE", resourceCulture);
            }
        }
        
        internal static string ERRDLGMSG_PASSWORD_STR_OVER {
            get {
                return ResourceManager.GetString("ERRDLGMSG_PASSWORD_STR_OVER", resourceCulture);
            }
        }
        
        internal static string ERRDLGMSG_RANGE_COND {
            get {
                return ResourceManager.GetString("ERRDLGMSG_RANGE_COND", resourceCulture);
            }
        }
        
        internal static string ERRDLGMSG_RANGE_INFO {
            get {
                return ResourceManager.GetString("ERRDLGMSG_RANGE_INFO", resourceCulture);
            }
        }
        
        internal static string ERRDLGMSG_RANGE_MAIL {
            get {
                return ResourceManager.GetString("ERRDLGMSG_RANGE_MAIL", resourceCulture);
            }
        }
        
        internal static string ERRDLGMSG_RANGE_MASCOT {
            get {
                return ResourceManager.GetString("ERRDLGMSG_RANGE_MASCOT", resourceCulture);
            }
        }
        
        internal static string ERRDLGMSG_RANGE_POPUP {
            get {
                return ResourceManager.GetString("ERRDLGMSG_RANGE_POPUP", resourceCulture);
            }
        }
        
        internal static string ERRDLGMSG_RANGE_SHAKE {
            get {
                return ResourceManager.GetString("ERRDLGMSG_RANGE_SHAKE", resourceCulture);
            }
        }
        
        internal static string ERRDLGMSG_REPEAT_INFO {
            get {
                return ResourceManager.GetString("ERRDLGMSG_REPEAT_INFO", resourceCulture);
            }
        }
        
        internal static string ERRDLGMSG_REPEAT_MAIL {
            get {
                return ResourceManager.GetString("ERRDLGMSG_REPEAT_MAIL", resourceCulture);
            }
        }
        
        internal static string ERRDLGMSG_REPEAT_SHAKE {
            get {
                return ResourceManager.GetString("ERRDLGMSG_REPEAT_SHAKE", resourceCulture);
            }
        }
        
        internal static string ERRDLGMSG_SHAKE_BROWSERURL {
            get {
                return ResourceManager.GetString("ERRDLGMSG_SHAKE_BROWSERURL", resourceCulture);
            }
        }
        
        internal static string ERRDLGMSG_SHAKE_EVACUATED {
            get {
                return ResourceManager.GetString("ERRDLGMSG_SHAKE_EVACUATED", resourceCulture);
            }
        }
        
        internal static string ERRDLGMSG_SHAKE_EVACUATING {
            get {
                return ResourceManager.GetString("ERRDLGMSG_SHAKE_EVACUATING", resourceCulture);
            }
        }
        
        internal static string ERRDLGMSG_SHAKE_INSTALLURL {
            get {
                return ResourceManager.GetString("ERRDLGMSG_SHAKE_INSTALLURL", resourceCulture);
            }
        }
        
        internal static string ERRDLGMSG_SHAKE_REMOVE {
            get {
                return ResourceManager.GetString("ERRDLGMSG_SHAKE_REMOVE", resourceCulture);
            }
        }
        
        internal static string ERRDLGMSG_VALUE_LIMITOVER {
            get {
                return ResourceManager.GetString("ERRDLGMSG_VALUE_LIMITOVER", resourceCulture);
            }
        }
        
        internal static string ERRDLGMSG_WEATHER_CLOUDY {
            get {
                return ResourceManager.GetString("ERRDLGMSG_WEATHER_CLOUDY", resourceCulture);
            }
        }
        
        internal static string ERRDLGMSG_WEATHER_HEAVYRAIN {
            get {
                return ResourceManager.GetString("ERRDLGMSG_WEATHER_HEAVYRAIN", resourceCulture);
            }
        }
        
        internal static string ERRDLGMSG_WEATHER_RAIN {
            get {
                return ResourceManager.GetString("ERRDLGMSG_WEATHER_RAIN", resourceCulture);
            }
        }
        
        internal static string ERRDLGMSG_WEATHER_SNOW {
            get {
                return ResourceManager.GetString("ERRDLGMSG_WEATHER_SNOW", resourceCulture);
            }
        }
        
        internal static string ERRDLGMSG_WEATHER_SUNNY {
            get {
                return ResourceManager.GetString("ERRDLGMSG_WEATHER_SUNNY", resourceCulture);
            }
        }
        
        internal static string ERRDLGMSG_WEATHER_THUNDER {
            get {
                return ResourceManager.GetString("ERRDLGMSG_WEATHER_THUNDER", resourceCulture);
            }
        }
        
        internal static string ERRMSG_BKANK_INPUTDATA {
            get {
                return ResourceManager.GetString("ERRMSG_BKANK_INPUTDATA", resourceCulture);
            }
        }
        
        internal static string ERRMSG_BLANK_FILENAME {
            get {
                return ResourceManager.GetString("ERRMSG_BLANK_FILENAME", resourceCulture);
            }
        }
        
        internal static string ERRMSG_CANT_OVERWRITE {
            get {
                return ResourceManager.GetString("ERRMSG_CANT_OVERWRITE", resourceCulture);
            }
        }
        
        internal static string ERRMSG_CHANGED_DRIVE {
            get {
                return ResourceManager.GetString("ERRMSG_CHANGED_DRIVE", resourceCulture);
            }
        }
        
        internal static string ERRMSG_DETAIL {
            get {
                return ResourceManager.GetString("ERRMSG_DETAIL", resourceCulture);
            }
        }
        
        internal static string ERRMSG_FAIL_INPUT_EMOJI {
            get {
                return ResourceManager.GetString("ERRMSG_FAIL_INPUT_EMOJI", resourceCulture);
            }
        }
        
        internal static string ERRMSG_FAILED_CRYPTION {
            get {
                return ResourceManager.GetString("ERRMSG_FAILED_CRYPTION", resourceCulture);
            }
        }
        
        internal static string ERRMSG_FAILED_GET_PC_UNIQUE_KEY {
            get {
                return ResourceManager.GetString("ERRMSG_FAILED_GET_PC_UNIQUE_KEY", resourceCulture);
            }
        }
        
        internal static string ERRMSG_FAILED_IMPORT_KEY {
            get {
                return ResourceManager.GetString("ERRMSG_FAILED_IMPORT_KEY", resourceCulture);
            }
        }
        
        internal static string ERRMSG_FAILED_IMPORT_KEYFILE {
            get {
                return ResourceManager.GetString("ERRMSG_FAILED_IMPORT_KEYFILE", resourceCulture);
            }
        }
        
        internal static string ERRMSG_FAILED_READFILE {
            get {
                return ResourceManager.GetString("ERRMSG_FAILED_READFILE", resourceCulture);
            }
        }
        
        internal static string ERRMSG_INVALID_FILE_FORMAT {
            get {
                return ResourceManager.GetString("ERRMSG_INVALID_FILE_FORMAT", resourceCulture);
            }
        }

        internal static string ERRMSG_KEYFILESIZE_TOOBIG {
            get {
                return ResourceManager.GetString("ERRMSG_KEYFILESIZE_TOOBIG", resourceCulture);
            }
        }

        internal static string ERRMSG_NORIGHT_ACCESS {
            get {
                return ResourceManager.GetString("ERRMSG_NORIGHT_ACCESS", resourceCulture);
            }
        }
        
        internal static string ERRMSG_NOT_EXIST_FILE {
            get {
                return ResourceManager.GetString("ERRMSG_NOT_EXIST_FILE", resourceCulture);
            }
        }
        
        internal static string ERRMSG_NOT_FOUND_DOWNLOADER {
            get {
                return ResourceManager.GetString("ERRMSG_NOT_FOUND_DOWNLOADER", resourceCulture);
            }
        }
        
        internal static string ERRMSG_NOT_FOUND_DRIVE {
            get {
                return ResourceManager.GetString("ERRMSG_NOT_FOUND_DRIVE", resourceCulture);
            }
        }
        
        internal static string ERRMSG_NOT_FOUND_KEYFILE {
            get {
                return ResourceManager.GetString("ERRMSG_NOT_FOUND_KEYFILE", resourceCulture);
            }
        }
        
        internal static string ERRMSG_NOT_FOUND_REMOVEABLE {
            get {
                return ResourceManager.GetString("ERRMSG_NOT_FOUND_REMOVEABLE", resourceCulture);
            }
        }
        
        internal static string ERRMSG_NOT_FOUND_ZIPFILE {
            get {
                return ResourceManager.GetString("ERRMSG_NOT_FOUND_ZIPFILE", resourceCulture);
            }
        }
        
        internal static string ERRMSG_NOT_MAIL_FORMAT {
            get {
                return ResourceManager.GetString("ERRMSG_NOT_MAIL_FORMAT", resourceCulture);
            }
        }
        
        internal static string ERRMSG_NOT_SELECT_TARGET {
            get {
                return ResourceManager.GetString("ERRMSG_NOT_SELECT_TARGET", resourceCulture);
            }
        }
        
        internal static string ERRMSG_OTHER_ERROR {
            get {
                return ResourceManager.GetString("ERRMSG_OTHER_ERROR", resourceCulture);
            }
        }
        
        internal static string ERRMSG_URL_OVERFLOW {
            get {
                return ResourceManager.GetString("ERRMSG_URL_OVERFLOW", resourceCulture);
            }
        }
        
        internal static string ERRMSG_URLLIST_IS_NULL {
            get {
                return ResourceManager.GetString("ERRMSG_URLLIST_IS_NULL", resourceCulture);
            }
        }
        
        internal static string ERROR_CELL_ILLEGAL {
            get {
                return ResourceManager.GetString("ERROR_CELL_ILLEGAL", resourceCulture);
            }
        }
        
        internal static string ERROR_CELL_RANGE {
            get {
                return ResourceManager.GetString("ERROR_CELL_RANGE", resourceCulture);
            }
        }
        
        internal static string ERROR_DATA_CONTROL_CHAR {
            get {
                return ResourceManager.GetString("ERROR_DATA_CONTROL_CHAR", resourceCulture);
            }
        }
        
        internal static string ERROR_DATA_ILLEGAL {
            get {
                return ResourceManager.GetString("ERROR_DATA_ILLEGAL", resourceCulture);
            }
        }
        
        internal static string ERROR_DATA_NULL {
            get {
                return ResourceManager.GetString("ERROR_DATA_NULL", resourceCulture);
            }
        }
        
        internal static string ERROR_DATA_NUMERIC {
            get {
                return ResourceManager.GetString("ERROR_DATA_NUMERIC", resourceCulture);
            }
        }
        
        internal static string ERROR_DATA_RANGE {
            get {
                return ResourceManager.GetString("ERROR_DATA_RANGE", resourceCulture);
            }
        }
        
        internal static string ERROR_DD_FILE {
            get {
                return ResourceManager.GetString("ERROR_DD_FILE", resourceCulture);
            }
        }
        
        internal static string ERROR_IMPORT_FAILURE {
            get {
                return ResourceManager.GetString("ERROR_IMPORT_FAILURE", resourceCulture);
            }
        }
        
        internal static string ERROR_IMPORT_FILE {
            get {
                return ResourceManager.GetString("ERROR_IMPORT_FILE", resourceCulture);
            }
        }
        
        internal static string ERROR_IMPORT_FILE_CSV {
            get {
                return ResourceManager.GetString("ERROR_IMPORT_FILE_CSV", resourceCulture);
            }
        }
        
        internal static string ERROR_IMPORT_WARNING {
            get {
                return ResourceManager.GetString("ERROR_IMPORT_WARNING", resourceCulture);
            }
        }
        
        internal static string ERROR_INVALID {
            get {
                return ResourceManager.GetString("ERROR_INVALID", resourceCulture);
            }
        }
        
        internal static string ERROR_MODEL_NAME {
            get {
                return ResourceManager.GetString("ERROR_MODEL_NAME", resourceCulture);
            }
        }
        
        internal static string ERROR_NO_DATA {
            get {
                return ResourceManager.GetString("ERROR_NO_DATA", resourceCulture);
            }
        }
        
        internal static string ERROR_REQUIRED_MODEL_NAME {
            get {
                return ResourceManager.GetString("ERROR_REQUIRED_MODEL_NAME", resourceCulture);
            }
        }
        
        internal static string ERROR_ROW_SELECT {
            get {
                return ResourceManager.GetString("ERROR_ROW_SELECT", resourceCulture);
            }
        }
        
        internal static string ERROR_SAVE_FAILURE {
            get {
                return ResourceManager.GetString("ERROR_SAVE_FAILURE", resourceCulture);
            }
        }
        
        internal static string ERROR_SAVE_WARNING {
            get {
                return ResourceManager.GetString("ERROR_SAVE_WARNING", resourceCulture);
            }
        }
        
        internal static string ERROR_TITLE_POP_COLOR {
            get {
                return ResourceManager.GetString("ERROR_TITLE_POP_COLOR", resourceCulture);
            }
        }
        
        internal static string ERROR_TITLE_POP_IMAGE {
            get {
                return ResourceManager.GetString("ERROR_TITLE_POP_IMAGE", resourceCulture);
            }
        }
        
        internal static string ERROR_TITLE_POP_TEXT {
            get {
                return ResourceManager.GetString("ERROR_TITLE_POP_TEXT", resourceCulture);
            }
        }
    }
}
