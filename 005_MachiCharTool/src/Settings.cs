/*
 * Keeps the application's lists of title strings in one lazily created shared object and stores
 * them as XML. Save writes the public arrays to a per-user roaming application-data file, creating
 * its folder first. Load reads the same file back and copies each array onto the current object.
 * When the file is missing or empty, Load returns early and the arrays keep their current values,
 * null if nothing has set them.
 */
using System;
using System.IO;
using System.Xml;
using System.Xml.Serialization;
using System.Windows.Forms;

namespace MachiCharTool
{
    ///<summary>
    ///アプリケーションのの設定クラス
    ///</summary>
    public class Settings
    {
        #region "各設定パラメータ"
        ///<summary>
        ///History
        ///</summary>
        public string[] TitleHistories;

        ///<summary>
        ///CFDのllxContentsIDのタイトル
        ///</summary>
        public string[] TitleCFDContentsID;

        ///<summary>
        ///CFDのFileIDのタイトル
        ///</summary>
        public string[] TitleCFDFileID;

        ///<summary>
        ///まちキャラ名のタイトル
        ///</summary>
        public string[] TitleMachiCharName;

        ///<summary>
        ///サイトのタイトル
        ///</summary>
        public string[] TitleSite;
        #endregion

        #region "インスタンス"
        /// <summary>
        /// Created on the first read of Instance and reused for every later read.
        /// </summary>
        private static Settings instance = null;
        public static Settings Instance
        {
            get
            {
                if (null == instance)
                {
                    instance = new Settings();
                }
                return instance;
            }
        }

        private Settings()
        {

        }
        #endregion

        #region "saveメソッド"
        ///<summary>
        ///設定情報をファイルに保存する。
        ///設定ファイルのフィルパスは、
        ///ユーザーのアプリケーションデータフォルダ(ローミング)/会社名/製品名/製品名.config
        ///で決定される。通常は、C:\Users\username\AppData\Roaming\会社名\製品名\製品名.confgとなる。
        ///</summary>
        public void Save()
        {
            string path = GetPath();
            // Creates any missing company and product folders and does nothing if they exist, so
            // the first Save on a machine can open the file.
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            XmlWriter xml = XmlWriter.Create(path);
            XmlSerializer serializer = new XmlSerializer(GetType());
            serializer.Serialize(xml, this);
            xml.Close();
        }
        #endregion

        #region "loadメソッド"
        ///<summary>
        /// 設定情報(XMLファイル)をXmlSerializerを利用して読み込む
        ///</summary>
        public void Load()
        {
            string path = GetPath();
            if (string.Empty == path || !File.Exists(path))
            {
                return;
            }

            try
            {
                FileInfo fi = new FileInfo(path);
                // An empty file would make Deserialize throw, so it is treated like a missing
                // file.
                if (0 == fi.Length)
                {
                    return;
                }
                XmlReader xml = XmlReader.Create(path);
                XmlSerializer serializer = new XmlSerializer(GetType());//XmlSerializerオブジェクトを作成
                // Deserialize builds a separate object, so its arrays are copied onto this one and
                // code already holding Instance sees the loaded values.
                Settings setting = serializer.Deserialize(xml) as Settings;
                xml.Close();

                this.TitleHistories = setting.TitleHistories;
                this.TitleCFDContentsID = setting.TitleCFDContentsID;
                this.TitleCFDFileID = setting.TitleCFDFileID;
                this.TitleMachiCharName = setting.TitleMachiCharName;
                this.TitleSite = setting.TitleSite;
            }
            catch (Exception)
            {
                // A bare throw keeps the original stack trace, so read and parse errors reach the
                // caller unchanged.
                throw;
            }
        }
        #endregion

        #region "フォルダパスを取得する"
        ///<summary>
        ///設定ファイルのフィルパスを計算する
        ///ユーザーのアプリケーションデータフォルダ(ローミング)/会社名/製品名/製品名.config
        ///</summary>
        private string GetPath()
        {
            // Save and Load both use this path, so changing the company or product name moves the
            // file and earlier settings are no longer found.
            return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData),
                Application.CompanyName, Application.ProductName,
                Application.ProductName + ".config");
        }
        #endregion
    }
}
