namespace ControlLibrary.Messages {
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
    public class ErrorMessage {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal ErrorMessage() {
        }
        
        /// <summary>
        ///   このクラスで使用されているキャッシュされた ResourceManager インスタンスを返します。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("ControlLibrary.Messages.ErrorMessage", typeof(ErrorMessage).Assembly);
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
        public static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        /// <summary>
        ///   {0} が入力されていません。 に似たローカライズされた文字列を検索します。
        /// </summary>
        public static string ERRMSG_BKANK_INPUTDATA {
            get {
                return ResourceManager.GetString("ERRMSG_BKANK_INPUTDATA", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ファイル名を入力してください。 に似たローカライズされた文字列を検索します。
        /// </summary>
        public static string ERRMSG_BLANK_FILENAME {
            get {
                return ResourceManager.GetString("ERRMSG_BLANK_FILENAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   既に同名のファイルが存在します 
        ///ファイル名を変更してください。 に似たローカライズされた文字列を検索します。
        /// </summary>
        public static string ERRMSG_CANT_OVERWRITE {
            get {
                return ResourceManager.GetString("ERRMSG_CANT_OVERWRITE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ドライブが変更されました。 に似たローカライズされた文字列を検索します。
        /// </summary>
        public static string ERRMSG_CHANGED_DRIVE {
            get {
                return ResourceManager.GetString("ERRMSG_CHANGED_DRIVE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   詳細エラー：{0} に似たローカライズされた文字列を検索します。
        /// </summary>
        public static string ERRMSG_DETAIL {
            get {
                return ResourceManager.GetString("ERRMSG_DETAIL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   引用符型絵文字表記への変換に失敗しました。
        ///{0}、{1}、{2} が入力されています。
        ///それぞれ全角の括弧、アンダーバー、シャープであることを確認してください。 に似たローカライズされた文字列を検索します。
        /// </summary>
        public static string ERRMSG_FAIL_INPUT_EMOJI {
            get {
                return ResourceManager.GetString("ERRMSG_FAIL_INPUT_EMOJI", resourceCulture);
            }
        }
        
        /// <summary>
        ///   暗号化に失敗しました。{0} に似たローカライズされた文字列を検索します。
        /// </summary>
        public static string ERRMSG_FAILED_CRYPTION {
            get {
                return ResourceManager.GetString("ERRMSG_FAILED_CRYPTION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   PCのuniqueキー取得に失敗しました。 に似たローカライズされた文字列を検索します。
        /// </summary>
        public static string ERRMSG_FAILED_GET_PC_UNIQUE_KEY {
            get {
                return ResourceManager.GetString("ERRMSG_FAILED_GET_PC_UNIQUE_KEY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   account.keyに想定外の文字が含まれています。 に似たローカライズされた文字列を検索します。
        /// </summary>
        public static string ERRMSG_FAILED_IMPORT_KEY {
            get {
                return ResourceManager.GetString("ERRMSG_FAILED_IMPORT_KEY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   鍵ファイルの読み込みに失敗しました。 に似たローカライズされた文字列を検索します。
        /// </summary>
        public static string ERRMSG_FAILED_IMPORT_KEYFILE {
            get {
                return ResourceManager.GetString("ERRMSG_FAILED_IMPORT_KEYFILE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ファイルの読み込みに失敗しました。 に似たローカライズされた文字列を検索します。
        /// </summary>
        public static string ERRMSG_FAILED_READFILE {
            get {
                return ResourceManager.GetString("ERRMSG_FAILED_READFILE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ファイルが正しい形式ではありません。 に似たローカライズされた文字列を検索します。
        /// </summary>
        public static string ERRMSG_INVALID_FILE_FORMAT {
            get {
                return ResourceManager.GetString("ERRMSG_INVALID_FILE_FORMAT", resourceCulture);
            }
        }
        
        public static string ERRMSG_KEYFILESIZE_TOOBIG {
            get {
                return ResourceManager.GetString("ERRMSG_KEYFILESIZE_TOOBIG", resourceCulture);
            }
        }
        
        /// <summary>
        ///   アクセス権限がありません。 に似たローカライズされた文字列を検索します。
        /// </summary>
        public static string ERRMSG_NORIGHT_ACCESS {
            get {
                return ResourceManager.GetString("ERRMSG_NORIGHT_ACCESS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ファイルが存在しません。 に似たローカライズされた文字列を検索します。
        /// </summary>
        public static string ERRMSG_NOT_EXIST_FILE {
            get {
                return ResourceManager.GetString("ERRMSG_NOT_EXIST_FILE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ダウンロードエンジンが存在しません。ダウンロードエンジンフォルダにファイルが正しく配置されているかご確認ください。 に似たローカライズされた文字列を検索します。
        /// </summary>
        public static string ERRMSG_NOT_FOUND_DOWNLOADER {
            get {
                return ResourceManager.GetString("ERRMSG_NOT_FOUND_DOWNLOADER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ファイルを配置するドライブが直前まで認識されていました。
        ///ドライブが接続されていることを確認してから、再度実行してください。 に似たローカライズされた文字列を検索します。
        /// </summary>
        public static string ERRMSG_NOT_FOUND_DRIVE {
            get {
                return ResourceManager.GetString("ERRMSG_NOT_FOUND_DRIVE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   鍵ファイルが見つかりません。 に似たローカライズされた文字列を検索します。
        /// </summary>
        public static string ERRMSG_NOT_FOUND_KEYFILE {
            get {
                return ResourceManager.GetString("ERRMSG_NOT_FOUND_KEYFILE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   リムーバブルドライブが見つかりません。 に似たローカライズされた文字列を検索します。
        /// </summary>
        public static string ERRMSG_NOT_FOUND_REMOVEABLE {
            get {
                return ResourceManager.GetString("ERRMSG_NOT_FOUND_REMOVEABLE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   解凍ファイルが作成されていません 
        ///ツールを再起動後 アイテム作成ボタンを押してください。に似たローカライズされた文字列を検索します。
        /// </summary>
        public static string ERRMSG_NOT_FOUND_ZIPFILE {
            get {
                return ResourceManager.GetString("ERRMSG_NOT_FOUND_ZIPFILE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   'メールアドレス' が正しい形式ではありません。 に似たローカライズされた文字列を検索します。
        /// </summary>
        public static string ERRMSG_NOT_MAIL_FORMAT {
            get {
                return ResourceManager.GetString("ERRMSG_NOT_MAIL_FORMAT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   対象が選択されていません。 に似たローカライズされた文字列を検索します。
        /// </summary>
        public static string ERRMSG_NOT_SELECT_TARGET {
            get {
                return ResourceManager.GetString("ERRMSG_NOT_SELECT_TARGET", resourceCulture);
            }
        }
        
        /// <summary>
        ///   予期せぬエラーが発生しました。 に似たローカライズされた文字列を検索します。
        /// </summary>
        public static string ERRMSG_OTHER_ERROR {
            get {
                return ResourceManager.GetString("ERRMSG_OTHER_ERROR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   登録できるURLは2000文字までです。 に似たローカライズされた文字列を検索します。
        /// </summary>
        public static string ERRMSG_URL_OVERFLOW {
            get {
                return ResourceManager.GetString("ERRMSG_URL_OVERFLOW", resourceCulture);
            }
        }
        
        /// <summary>
        ///   URLリストが無効です。 に似たローカライズされた文字列を検索します。
        /// </summary>
        public static string ERRMSG_URLLIST_IS_NULL {
            get {
                return ResourceManager.GetString("ERRMSG_URLLIST_IS_NULL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   モデル名は必須です。 に似たローカライズされた文字列を検索します。
        /// </summary>
        public static string ERROR_REQUIRED_MODEL_NAME {
            get {
                return ResourceManager.GetString("ERROR_REQUIRED_MODEL_NAME", resourceCulture);
            }
        }
    }
}
