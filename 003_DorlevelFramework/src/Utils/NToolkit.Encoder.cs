/*
 * Converts text to and from Base64 by way of its UTF-8 bytes, so decoding an encoded string gives
 * back the original text; for example "hi" encodes to "aGk=".
 */
using System;

namespace Dorlevel.Framework.Utils
{
    public sealed partial class NToolkit
    {
        public sealed class Encoder
        {
            public static string EncodeToBase64(string s)
            {
                var bytes = System.Text.Encoding.UTF8.GetBytes(s);
                return Convert.ToBase64String(bytes);
            }

            public static string DecodeFromBase64(string s)
            {
                var bytes = Convert.FromBase64String(s);
                return System.Text.Encoding.UTF8.GetString(bytes);
            }
        }
    }
}
