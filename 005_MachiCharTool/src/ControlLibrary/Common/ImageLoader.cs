/*
 * Loads bitmaps from files or streams and finds PNG nine-patch margins by scanning for an npTc
 * chunk. File results are kept in a static dictionary keyed by the file name string. LoadFromFile
 * is the only path that fills this cache. IsNinePatch and GetNinePatchPadding call it on a miss,
 * while LoadFromCache only reads the cache and throws when the name was never loaded. Each entry
 * holds the bitmap, a nine-patch flag and the margins as read from the chunk. ResetImageCache
 * drops every entry or a single name, so the next request reads the file again.
 */
namespace ControlLibrary.Common
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.IO;
    using System.Windows.Forms;

    /// <summary>
    /// ストリームから画像を扱うためのクラスです。
    /// </summary>
    public static class ImageLoader
    {
        /// <summary>
        /// キャッシュデータクラスです。
        /// </summary>
        public struct CacheData
        {
            /// <summary>
            /// ビットマップ．
            /// </summary>
            public Bitmap bmp;

            /// <summary>
            /// 9画像指定を検出したかどうか．
            /// </summary>
            public bool IsNinePatch;

            /// <summary>
            /// 9画像指定の余白．
            /// </summary>
            public Padding NinePatchPadding;
        }

        /// <summary>
        /// 画像データのキャッシュ．
        /// </summary>
        private static Dictionary<string, CacheData> ImageCache;

        /// <summary>
        /// 静的コンストラクタ．
        /// </summary>
        static ImageLoader()
        {
            // Runs once before the class is first used, so ImageCache is never null when any
            // member reads it.
            ResetImageCache();
        }

        /// <summary>
        /// ファイルが9画像指定のpngかどうか．
        /// </summary>
        /// <param name="fileName">ファイル名．</param>
        /// <returns>9画像指定のpngならばtrue．</returns>
        public static bool IsNinePatch(string fileName)
        {
            // A cached entry answers directly. An entry stored after a failed load carries false
            // here.
            if (ImageCache.ContainsKey(fileName))
            {
                return ImageCache[fileName].IsNinePatch;
            }

            // On a miss, LoadFromFile reads the file and its finally block stores an entry. If the
            // load throws, the exception also leaves this method.
            LoadFromFile(fileName);
            return ImageCache.ContainsKey(fileName) && ImageCache[fileName].IsNinePatch;
        }

        /// <summary>
        /// 9画像での画像指定の余白を取得する．
        /// </summary>
        /// <param name="fileName">ファイル名．</param>
        /// <returns>9画像指定の余白部分</returns>
        public static Padding GetNinePatchPadding(string fileName)
        {
            if (ImageCache.ContainsKey(fileName))
            {
                return ImageCache[fileName].NinePatchPadding;
            }

            LoadFromFile(fileName);
            if (ImageCache.ContainsKey(fileName))
            {
                return ImageCache[fileName].NinePatchPadding;
            }

            // Fallback when no entry exists. An entry that is not a nine-patch already holds
            // Padding.Empty, so callers see both cases the same way.
            return Padding.Empty;
        }

        /// <summary>
        /// キャッシュから取得する。
        /// </summary>
        /// <param name="fileName">読み込むファイル名。</param>
        /// <returns>読み込んだビットマップ。</returns>
        public static Bitmap LoadFromCache(string fileName)
        {
            // The name must have been loaded first through LoadFromFile, IsNinePatch or
            // GetNinePatchPadding, or ArgumentException is thrown. An entry stored after a failed
            // load returns null.
            if (ImageCache.ContainsKey(fileName))
            {
                return ImageCache[fileName].bmp;
            }

            throw new ArgumentException();
        }

        /// <summary>
        /// キャッシュから指定ビットマップを削除する。
        /// </summary>
        /// <param name="fileName">ビットマップの名前。</param>
        public static void ResetImageCache(string fileName)
        {
            // Removing a name that is not cached does nothing. The next load of this name rereads
            // the file and recomputes its nine-patch data.
            ImageCache.Remove(fileName);
        }

        /// <summary>
        /// ファイルから読み込む。
        /// </summary>
        /// <param name="fileName">読み込むファイル名。</param>
        /// <returns>読み込んだビットマップ</returns>
        public static Bitmap LoadFromFile(string fileName)
        {
            return LoadFromFile(fileName, true);
        }

        /// <summary>
        /// ファイルから読み込む。
        /// </summary>
        /// <param name="fileName">読み込むファイル名。</param>
        /// <param name="useCache">キャッシュを使用するかどうか．</param>
        /// <returns>読み込んだビットマップ</returns>
        public static Bitmap LoadFromFile(string fileName, bool useCache)
        {
            // Starts as a plain entry with no bitmap and no nine-patch. The finally block stores
            // exactly this if reading fails before the bitmap is set.
            CacheData cache = new CacheData { bmp = null, IsNinePatch = false, NinePatchPadding = Padding.Empty };

            try
            {
                Bitmap bmpImage = null;

                // キャッシュされていたら、それを返す。
                if (useCache && ImageCache.ContainsKey(fileName))
                {
                    return ImageCache[fileName].bmp;
                }

                // Drops any old entry so that, with useCache false, the finally block stores the
                // fresh data instead of keeping the stale entry.
                ImageCache.Remove(fileName);
                bmpImage = new Bitmap(fileName);
                cache.bmp = bmpImage;

                // Padding is searched only when Check9PatchPng.Check9patch returns 2. Any other
                // result leaves the entry as a plain image.
                if (2 == Check9PatchPng.Check9patch(fileName))
                {
                    // Opens the file a second time for a raw chunk scan. Null means either no PNG
                    // signature or no npTc chunk of at least 48 bytes.
                    Padding? padding = SearchNinePatchPadding(fileName);
                    if (padding != null)
                    {
                        cache.IsNinePatch = true;
                        // SearchNinePatchPadding gives Right and Bottom as positions, so subtracting
                        // them from the size gives the margins back. A 100-pixel-wide image with a
                        // right margin of 10 stores 10.
                        cache.NinePatchPadding = new Padding()
                        {
                            Left = padding.Value.Left,
                            Top = padding.Value.Top,
                            Right = bmpImage.Width - padding.Value.Right,
                            Bottom = bmpImage.Height - padding.Value.Bottom
                        };
                    }
                }

                return bmpImage;
            }
            catch (Exception)
            {
                throw;
            }
            finally
            {
                // Runs on every exit. After a cache hit the key already exists and nothing
                // changes. After success the new entry is stored. After an exception the default
                // entry with a null bitmap is stored, so later IsNinePatch returns false and
                // LoadFromCache returns null for that name.
                if (!ImageCache.ContainsKey(fileName))
                {
                    ImageCache[fileName] = cache;
                }
            }
        }

        /// <summary>
        /// ストリームから読み込む。
        /// </summary>
        /// <param name="stream">入力ストリーム</param>
        /// <returns>読み込んだイメージ</returns>
        public static Image LoadFromStream(Stream stream)
        {
            CacheData cache = new CacheData { bmp = null, IsNinePatch = false, NinePatchPadding = Padding.Empty };
            // A null stream returns null before any decoding.
            if (stream == null)
            {
                return null;
            }

            try
            {
                Bitmap bmpImage = null;
                bmpImage = new Bitmap(stream);
                cache.bmp = bmpImage;

                // Rewinds this same stream and scans it again, so the stream must be seekable. The
                // width and height conversion below undoes the one inside SearchNinePatchPadding,
                // the same as in LoadFromFile.
                Padding? padding = SearchNinePatchPadding(stream);
                if (padding != null)
                {
                    cache.IsNinePatch = true;
                    cache.NinePatchPadding = new Padding()
                    {
                        Left = padding.Value.Left,
                        Top = padding.Value.Top,
                        Right = bmpImage.Width - padding.Value.Right,
                        Bottom = bmpImage.Height - padding.Value.Bottom
                    };
                }

                return bmpImage;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// 画像キャッシュを削除する。
        /// </summary>
        public static void ResetImageCache()
        {
            // Replaces the dictionary instead of clearing it. Bitmaps already returned are not
            // disposed here.
            ImageCache = new Dictionary<string, CacheData>();
        }

        /// <summary>
        /// 9画像の余白部分に使用されているチャンク(nPtc)を探して返す。
        /// </summary>
        /// <param name="filename">画像ファイル名</param>
        /// <returns>nPtcチャンクの存在するときはパディング情報を返す</returns>
        private static Padding? SearchNinePatchPadding(string filename)
        {
            // This Empty start value is always overwritten by the stream scan result, which may be
            // null.
            Padding? padding = Padding.Empty;

            // The file is closed whether the scan returns or throws.
            using (Stream file = File.OpenRead(filename))
            {
                padding = SearchNinePatchPadding(file);
            }

            return padding;
        }

        /// <summary>
        /// 9画像の余白部分に使用されているチャンク(nPtc)を探して返す。<br />
        /// 入力ストリームから読み込む。
        /// </summary>
        /// <param name="stream">入力ストリーム</param>
        /// <returns>nPtcチャンクの存在するときはパディング情報を返す</returns>
        public static Padding? SearchNinePatchPadding(Stream stream)
        {
            // Rewinds so the scan starts at the PNG signature even if the stream was already read,
            // for example by a Bitmap constructor. The stream must support seeking.
            stream.Position = 0;
            BinaryReader littleEndianReader = new BinaryReader(stream);
            Padding? padding = null;

            try
            {
                // PNGシグネチャ
                // MSB > 89 50 4E 47 0D 0A 1A 0A < LSB
                byte[] array = null;

                // signatureHead
                array = littleEndianReader.ReadBytes(4);
                // Each 4-byte group is reversed because PNG stores integers big-endian while
                // BitConverter reads in machine order, little-endian on usual Windows hardware.
                // The bytes 89 50 4E 47 therefore become 0x89504E47.
                Array.Reverse(array);
                uint signatureHead = BitConverter.ToUInt32(array, 0);

                // chank type nameをチェック
                array = littleEndianReader.ReadBytes(4);
                Array.Reverse(array);
                uint signatureTail = BitConverter.ToUInt32(array, 0);

                // Anything other than the 8-byte PNG signature returns null, which callers treat
                // as not a nine-patch.
                if (0x89504E47 != signatureHead || 0x0D0A1A0A != signatureTail)
                {
                    // PNGファイルシグネチャじゃない
                    return padding;
                }

                byte[] nPtc = null;
                // Walks the chunks in order. Each chunk is a 4-byte big-endian length, a 4-byte
                // type, the data and a 4-byte CRC. The loop stops at the npTc chunk or at the end
                // of the stream.
                while (nPtc == null)
                {
                    // lenght
                    array = littleEndianReader.ReadBytes(4);
                    // ReadBytes returns an empty array at the end of the stream, which ends the
                    // search with nPtc still null.
                    if (array.Length == 0)
                    {
                        break;
                    }
                    
                    Array.Reverse(array);
                    uint chunklenght = BitConverter.ToUInt32(array, 0);

                    // chank type name
                    byte[] fourCode = littleEndianReader.ReadBytes(4);
                    // The type bytes are decoded as text and compared ignoring case, so npTc, NPTC
                    // and other casings all match.
                    string strFourCode = System.Text.Encoding.GetEncoding("euc-jp").GetString(fourCode);

                    if (string.Compare(strFourCode, "npTc", true) == 0)
                    {
                        // Only the matching chunk's data is kept. Its CRC is not read because
                        // scanning stops here.
                        nPtc = littleEndianReader.ReadBytes((int)chunklenght);
                        break;
                    }
                    else
                    {
                        // Skips the data and then the CRC so the next read lands on the next
                        // chunk's length.
                        array = littleEndianReader.ReadBytes((int)chunklenght);
                        // cyclic redundancy check
                        array = littleEndianReader.ReadBytes(4);
                    }
                }

                // Reads a big-endian signed 32-bit value at Index and clamps negatives to 0. Bytes
                // 00 00 00 0A give 10, and FF FF FF FF give 0.
                Func<byte[], int, int> readBigEndianInt = (byte[] srcArray, int Index) =>
                {
                    byte[] sub = new byte[4];
                    Array.Copy(srcArray, Index, sub, 0, 4);
                    Array.Reverse(sub);
                    return Math.Max(BitConverter.ToInt32(sub, 0), 0);
                };

                // Chunks shorter than 48 bytes are ignored. The four margins sit at offsets 32,
                // 36, 40 and 44, in the order Left, Right, Top, Bottom.
                if (nPtc != null && nPtc.Length >= 48)
                {
                    padding = new Padding()
                    {
                        Left = readBigEndianInt(nPtc, 32),
                        Right = readBigEndianInt(nPtc, 36),
                        Top = readBigEndianInt(nPtc, 40),
                        Bottom = readBigEndianInt(nPtc, 44),
                    };
                }

                if (padding != null)
                {
                    // A second Bitmap is decoded from the stream only to get its size. Right and
                    // Bottom then become positions counted from the left and top edges, so a
                    // 100-pixel-wide image with a chunk Right of 10 yields 90.
                    Bitmap bmpImage = new Bitmap(stream);
                    padding = new Padding()
                    {
                        Left = padding.Value.Left,
                        Top = padding.Value.Top,
                        Right = bmpImage.Width - padding.Value.Right,
                        Bottom = bmpImage.Height - padding.Value.Bottom
                    };
                }
            }
            catch (Exception)
            {
                throw;
            }

            // Null means no usable npTc chunk. Exceptions from reading or decoding propagate
            // unchanged.
            return padding;
        }
    }
}
