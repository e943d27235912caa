/*
 * Finds the imported urldata file under the user's roaming application data folder and reports
 * whether it can be used. The path is built from the application's company and product names,
 * which come from the running executable's assembly attributes. The encryption entry point reports
 * failure every time, with the key-file error.
 */
using System;
using System.IO;
using System.Windows.Forms;
using ControlLibrary.Messages;

namespace MachiCharTool.Common
{
    /// <summary>
    /// DRM付き出力（秘密鍵による暗号化・ダウンローダー用urldataファイル）の処理
    /// </summary>
    public static class DRMUtil
    {
        /// <summary>取り込んだurldataファイル名</summary>
        private const string URLDATA_FILE = "urldata";

        /// <summary>
        /// 取り込んだファイルの置き場所（ApplicationData\CompanyName\ProductName）
        /// </summary>
        private static string GetImportFilePath(string fileName)
        {
            // Example: with company C and product P, this gives ApplicationData\C\P\fileName.
            return Path.Combine(Path.Combine(Path.Combine(
                Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData),
                Application.CompanyName), Application.ProductName), fileName);
        }

        /// <summary>
        /// urldataファイルのパスを取得する
        /// </summary>
        public static string GetURLDataFilePath()
        {
            return GetImportFilePath(URLDATA_FILE);
        }

        /// <summary>
        /// urldataファイルが存在し、空でないかを判定する
        /// </summary>
        public static bool IsValidURLDataFile(string path)
        {
            // A zero-length file counts as invalid, so an empty import is treated like a missing
            // one.
            return File.Exists(path) && new FileInfo(path).Length > 0;
        }

        /// <summary>
        /// mcnファイルを秘密鍵で暗号化する。秘密鍵ファイルは取り込めないため、常に暗号化しない
        /// </summary>
        /// <param name="path">mcnファイル</param>
        /// <param name="key">コンテンツ種別</param>
        /// <param name="errorMessage">失敗時のエラー内容</param>
        /// <param name="drmVersion">DRMバージョン</param>
        /// <returns>暗号化できた場合は真</returns>
        public static bool EncodeCompressFile(string path, string key, out string errorMessage, double drmVersion)
        {
            errorMessage = ErrorMessage.ERRMSG_NOT_FOUND_KEYFILE;
            return false;
        }
    }
}
