namespace ControlLibrary.Messages {
    using System.Globalization;
    
    
    /// <summary>
    ///   指定したリソースのエラー メッセージを表す文字などを取得する、厳密に型指定されたリソース クラスです。
    /// </summary>
    // このクラスは StronglyTypedResourceBuilder クラスが ResGen
    // または Visual Studio のようなツールを使用して自動生成されました。
    // メンバーを追加または削除するには、.ResX ファイルを編集して、/str オプションと共に
    // ResGen を実行し直すか、または VS プロジェクトをビルドし直します。
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Message {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Message() {
        }
        
        /// <summary>
        ///   このクラスで使用されているキャッシュされた ResourceManager インスタンスを返します。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("ControlLibrary.Messages.Message", typeof(Message).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   現在のスレッドの CurrentUICulture プロパティをすべて
        ///   上書きします。この厳密に型指定されたリソース クラスを使用して、すべてのリソース ルックアップ
        ///   に対する現在のスレッドの CurrentUICulture プロパティをすべて上書きします。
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
        
        /// <summary>
        ///   ドライブ名 に似たローカライズされた文字列を検索します。
        /// </summary>
        internal static string COLUMN_DRIVE {
            get {
                return ResourceManager.GetString("COLUMN_DRIVE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ファイル名 に似たローカライズされた文字列を検索します。
        /// </summary>
        internal static string COLUMN_FILENAME {
            get {
                return ResourceManager.GetString("COLUMN_FILENAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ボリュームラベル に似たローカライズされた文字列を検索します。
        /// </summary>
        internal static string COLUMN_VOLUMELABEL {
            get {
                return ResourceManager.GetString("COLUMN_VOLUMELABEL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   すでに存在する、{0} に上書きしますか？ に似たローカライズされた文字列を検索します。
        /// </summary>
        internal static string CONFIRM_OVERWRITE {
            get {
                return ResourceManager.GetString("CONFIRM_OVERWRITE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   アカウント に似たローカライズされた文字列を検索します。
        /// </summary>
        internal static string CTRLNAME_ACCOUNT {
            get {
                return ResourceManager.GetString("CTRLNAME_ACCOUNT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   CP名 に似たローカライズされた文字列を検索します。
        /// </summary>
        internal static string CTRLNAME_CPNAME {
            get {
                return ResourceManager.GetString("CTRLNAME_CPNAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   鍵ファイル に似たローカライズされた文字列を検索します。
        /// </summary>
        internal static string CTRLNAME_KEYFILE {
            get {
                return ResourceManager.GetString("CTRLNAME_KEYFILE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   メールアドレス に似たローカライズされた文字列を検索します。
        /// </summary>
        internal static string CTRLNAME_MAIL {
            get {
                return ResourceManager.GetString("CTRLNAME_MAIL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   URLデータファイル に似たローカライズされた文字列を検索します。
        /// </summary>
        internal static string CTRLNAME_URLDATAFILE {
            get {
                return ResourceManager.GetString("CTRLNAME_URLDATAFILE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   鍵ファイル|*.key に似たローカライズされた文字列を検索します。
        /// </summary>
        internal static string FILTER_KEYFILE {
            get {
                return ResourceManager.GetString("FILTER_KEYFILE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   URLデータファイル|*.json に似たローカライズされた文字列を検索します。
        /// </summary>
        internal static string FILTER_URLDATAFILE {
            get {
                return ResourceManager.GetString("FILTER_URLDATAFILE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   鍵ファイルを上書きしますか？ に似たローカライズされた文字列を検索します。
        /// </summary>
        internal static string MSG_COMFIRM_OVERWRITE_KEYFILE {
            get {
                return ResourceManager.GetString("MSG_COMFIRM_OVERWRITE_KEYFILE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   既に入力されているデータが上書きされますがよろしいでしょうか。 に似たローカライズされた文字列を検索します。
        /// </summary>
        internal static string MSG_COMFIRM_OVERWRITE_URLDATAFILE {
            get {
                return ResourceManager.GetString("MSG_COMFIRM_OVERWRITE_URLDATAFILE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   鍵ファイルを読み込みました。 に似たローカライズされた文字列を検索します。
        /// </summary>
        internal static string MSG_COMPLETE_IMPORT_KEY {
            get {
                return ResourceManager.GetString("MSG_COMPLETE_IMPORT_KEY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   URLデータファイルを読み込みました。 に似たローカライズされた文字列を検索します。
        /// </summary>
        internal static string MSG_COMPLETE_IMPORT_URLDATAFILE {
            get {
                return ResourceManager.GetString("MSG_COMPLETE_IMPORT_URLDATAFILE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   確認 に似たローカライズされた文字列を検索します。
        /// </summary>
        internal static string MSG_TITLE_CONFIRM {
            get {
                return ResourceManager.GetString("MSG_TITLE_CONFIRM", resourceCulture);
            }
        }
        
        /// <summary>
        ///   エラー に似たローカライズされた文字列を検索します。
        /// </summary>
        internal static string MSG_TITLE_ERROR {
            get {
                return ResourceManager.GetString("MSG_TITLE_ERROR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   お知らせ に似たローカライズされた文字列を検索します。
        /// </summary>
        internal static string MSG_TITLE_INFORMATION {
            get {
                return ResourceManager.GetString("MSG_TITLE_INFORMATION", resourceCulture);
            }
        }
    }
}
