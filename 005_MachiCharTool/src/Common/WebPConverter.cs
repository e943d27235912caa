/*
 * Loads any image ImageSharp can read and saves it as a lossless WebP file at the given base path.
 */
using System;
using System.IO;
using SixLabors.ImageSharp;
using SixLabors.ImageSharp.Formats.Webp;

namespace MachiCharTool.Common
{
    /// <summary>
    /// 画像ファイルをWebP形式に変換する
    /// </summary>
    public static class WebPConverter
    {
        /// <summary>
        /// 画像ファイルを「出力先.webp」に可逆圧縮で変換する
        /// </summary>
        /// <param name="srcPath">変換元の画像ファイル</param>
        /// <param name="dstPathWithoutExtension">出力先（拡張子なし）</param>
        /// <returns>出力できた場合は真</returns>
        public static bool Execute(string srcPath, string dstPathWithoutExtension)
        {
            // The extension is always appended, so callers pass the output path without one.
            string dstPath = dstPathWithoutExtension + ".webp";
            try
            {
                using (Image image = Image.Load(srcPath))
                {
                    image.Save(dstPath, new WebpEncoder { FileFormat = WebpFileFormatType.Lossless });
                }
            }
            catch (Exception ex)
            {
                // Every failure, such as a missing or unreadable source, is rethrown as
                // WebPConvertException with the same message.
                throw new WebPConvertException(ex.Message, ex);
            }
            return File.Exists(dstPath);
        }
    }
}
