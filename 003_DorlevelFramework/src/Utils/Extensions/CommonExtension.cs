using System.Collections.Generic;
using System.IO;
using System.Text;

namespace Dorlevel.Framework.Utils.Extensions
{
    public static class CommonExtension
    {
        /// <summary>
        /// One byte a char, so any bytes survive a StreamToStr / StrToStream round trip
        /// </summary>
        private static readonly Encoding StreamEncoding = Encoding.GetEncoding("ISO-8859-1");

        /// <summary>
        /// True unless the value is null or an empty string
        /// </summary>
        public static bool Assigned<T>(this T value)
        {
            return !NotAssigned(value);
        }

        /// <summary>
        /// True if the value is null or an empty string
        /// </summary>
        public static bool NotAssigned<T>(this T value)
        {
            return value == null || (value is string && ((string)(object)value).Length == 0);
        }

        /// <summary>
        /// The value of the key, or the default value when the key is missing
        /// </summary>
        public static V Value<T, V>(this Dictionary<T, V> dict, T key)
        {
            V value;
            return dict.TryGetValue(key, out value) ? value : default(V);
        }

        /// <summary>
        /// The whole content of the stream, whatever its position
        /// </summary>
        public static string StreamToStr(this Stream stream)
        {
            using (var content = new MemoryStream())
            {
                stream.Position = 0;
                stream.CopyTo(content);
                return StreamEncoding.GetString(content.ToArray());
            }
        }

        /// <summary>
        /// A stream at position 0 holding the string, the inverse of <see cref="StreamToStr"/>
        /// </summary>
        public static MemoryStream StrToStream(this string str)
        {
            return new MemoryStream(StreamEncoding.GetBytes(str));
        }
    }
}
