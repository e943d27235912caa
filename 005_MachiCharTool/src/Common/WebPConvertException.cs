/*
 * Exception that WebPConverter throws for any load or save failure, carrying the original error as
 * its inner exception.
 */
using System;

namespace MachiCharTool.Common
{
    /// <summary>
    /// WebP変換の失敗
    /// </summary>
    public class WebPConvertException : Exception
    {
        public WebPConvertException(string message, Exception innerException)
            : base(message, innerException)
        {
        }
    }
}
