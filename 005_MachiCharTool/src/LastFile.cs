/*
 * Remembers a list of file paths between runs by serializing itself as XML to lastFile.config. The
 * file lives under the user's application-data folder, in a subfolder named from the application's
 * company and product names. Read and Write both set _instance and _filename before calling the
 * generic helpers, because GetSettingPath needs _filename and the helpers write or fill _instance.
 * Only the public path list goes to the file, and Read copies it back from the deserialized
 * object.
 */
namespace MachiCharTool
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Windows.Forms;
    using System.Xml.Serialization;

    /// <summary>
    /// このアプリケーションのユーザー設定を保存するためのクラスです。
    /// </summary>
    public class LastFile
    {
        /// <summary>
        /// 設定を読み込む。
        /// </summary>
        /// <returns>正しく読み込めた場合は真。</returns>
        public bool Read()
        {
            bool result = false;
            LastFile config = new LastFile();
            // A placeholder that LoadFromXmlFile replaces with the deserialized object when the
            // file exists.
            this._instance = config;
            this._filename = "lastFile.config";
            // Returns false and leaves path unchanged when the file does not exist. A malformed
            // file makes the deserializer throw.
            if (this.LoadFromXmlFile<LastFile>())
            {
                LastFile inst = (LastFile)this._instance;
                // Takes over the loaded object's list reference in place of this instance's list.
                this.path = inst.path;
                result = true;
            }

            return result;
        }

        /// <summary>
        /// 設定を保存する。
        /// </summary>
        public void Write()
        {
            LastFile config = new LastFile();
            // Shares this list rather than copying it. The temporary object exists only to be
            // serialized.
            config.path = this.path;
            this._instance = config;
            this._filename = "lastFile.config";
            this.SaveToXmlFile<LastFile>();
        }

        /// <summary>
        /// XML形式でファイルに保存する。
        /// </summary>
        /// <typeparam name="M">
        /// XMLファイルと関連づけて保存するオブジェクトのデータ型。
        /// </typeparam>
        private void SaveToXmlFile<M>()
        {
            string settingPath = this.GetSettingPath();

            // Makes sure the folder exists, because FileStream does not create missing
            // directories. FileMode.Create then overwrites any earlier file.
            Directory.CreateDirectory(
                Path.Combine(
                    Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData),
                    Application.CompanyName + @"\" + Application.ProductName));

            FileStream fs = new FileStream(settingPath, FileMode.Create, FileAccess.Write);

            XmlSerializer serializer = new XmlSerializer(typeof(M));
            serializer.Serialize(fs, this._instance);
            fs.Close();
        }

        /// <summary>
        /// XMLファイルを読み込み、オブジェクトを復元する。
        /// </summary>
        /// <typeparam name="M">
        /// XMLに保存されたオブジェクトの型。
        /// </typeparam>
        /// <returns>
        /// 正しく読み込めて復元できた場合は、真。
        /// </returns>
        private bool LoadFromXmlFile<M>()
        {
            string settingPath = this.GetSettingPath();

            bool result = false;

            // The folder is created even when reading. A missing file simply gives false.
            Directory.CreateDirectory(
                Path.Combine(
                    Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData),
                    Application.CompanyName + @"\" + Application.ProductName));

            if (File.Exists(settingPath))
            {
                FileStream fs = new FileStream(
                    settingPath, FileMode.Open, FileAccess.Read);

                XmlSerializer serializer = new XmlSerializer(typeof(M));
                object data = serializer.Deserialize(fs);

                fs.Close();

                this._instance = (M)data;

                result = true;
            }

            return result;
        }

        /// <summary>
        /// 設定ファイルのパスを取得する。
        /// </summary>
        /// <returns>設定ファイルのフルパス</returns>
        private string GetSettingPath()
        {
            // With _filename set to lastFile.config this gives
            // ApplicationData\Company\Product\lastFile.config, where Company and Product are the
            // application's names.
            return Path.Combine(
                Environment.GetFolderPath(
                    Environment.SpecialFolder.ApplicationData),
                Application.CompanyName + @"\" +
                Application.ProductName + @"\" + this._filename);
        }

        /// <summary>
        /// ファイルのパス。
        /// </summary>
        public List<string> path = new List<string>();

        /// <summary>
        /// シリアライズ可能なオブジェクトのインスタンス。
        /// </summary>
        [NonSerialized]
        private object _instance;

        /// <summary>
        /// 保存するファイル名。
        /// </summary>
        [XmlIgnore]
        private string _filename;
    }
}
