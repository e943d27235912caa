/*
 * Classifies an image file in one pass: it compares the first bytes with the PNG signature, then
 * hands the same open stream to ImageLoader.SearchNinePatchPadding.
 */
namespace ControlLibrary.Common
{
    using System.IO;
    using System.Linq;

    /// <summary>
    /// 9画像(nPtcチャンクを持つPNG)かどうかを判定するクラスです。
    /// </summary>
    public static class Check9PatchPng
    {
        /// <summary>
        /// PNGファイルシグネチャ
        /// </summary>
        private static readonly byte[] PngSignature = { 0x89, 0x50, 0x4E, 0x47, 0x0D, 0x0A, 0x1A, 0x0A };

        /// <summary>
        /// 画像ファイルの種類を判定する。
        /// </summary>
        /// <param name="fileName">画像ファイル名</param>
        /// <returns>0:PNGではない 1:PNG(9画像指定なし) 2:9画像指定のPNG</returns>
        public static int Check9patch(string fileName)
        {
            using (Stream file = File.OpenRead(fileName))
            {
                byte[] signature = new byte[PngSignature.Length];
                // A short read, such as a file smaller than the signature, counts as not PNG.
                if (file.Read(signature, 0, signature.Length) != signature.Length || !signature.SequenceEqual(PngSignature))
                {
                    return 0;
                }

                // The stream is positioned just after the signature, so the search continues from
                // there. A non-null result means the file is a nine-patch PNG.
                return ImageLoader.SearchNinePatchPadding(file) != null ? 2 : 1;
            }
        }
    }
}
