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
                var encode = Convert.ToBase64String(bytes);

                return encode;
            }

            public static string DecodeFromBase64(string s)
            {
                var bytes = Convert.FromBase64String(s);
                var decode = System.Text.Encoding.UTF8.GetString(bytes);

                return decode;
            }
        }
    }
}
