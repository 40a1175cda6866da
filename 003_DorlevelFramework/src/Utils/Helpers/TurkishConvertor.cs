using System;

using Dorlevel.Framework.Utils.Extensions;


namespace Dorlevel.Framework.Utils.Helpers
{
    public sealed class TurkishConvertor
    {
        public static string ConvertFromTurkish(string s)
        {
            // Input for which NotAssigned holds is returned as it came.
            if (s.NotAssigned())
            {
                return s;

            }

            else

                return s.Replace('Ğ', 'Ð')

                  .Replace('Ü', 'Ü')

                  .Replace('Ş', 'Þ')

                  .Replace('İ', 'Ý')

                  .Replace('Ö', 'Ö')

                  .Replace('Ç', 'Ç')

                  .Replace('I', 'I')

                  .Replace('ğ', 'ð')

                  .Replace('ü', 'ü')

                  .Replace('ş', 'þ')

                  .Replace('i', 'i')

                  .Replace('ö', 'ö')

                  .Replace('ç', 'ç')

                  .Replace('ı', 'ý');
        }
        public static char ConvertFromTurkish(char c)
        {
            // Each replacement is one character for one, so the converted string still has exactly
            // one character.
            return ConvertFromTurkish(c.ToString())[0];
        }

        public static string ConvertToTurkish(string s)
        {
            // This also turns genuine Ð, Þ, Ý, ð, þ and ý into Turkish letters, so it reverses
            // ConvertFromTurkish only for text that had none of them.
            if (s.NotAssigned())
            {
                return s;

            }

            else

                return s.Replace('Ð', 'Ğ')

                  .Replace('Ü', 'Ü')

                  .Replace('Þ', 'Ş')

                  .Replace('Ý', 'İ')

                  .Replace('Ö', 'Ö')

                  .Replace('Ç', 'Ç')

                  .Replace('I', 'I')

                  .Replace('ð', 'ğ')

                  .Replace('ü', 'ü')

                  .Replace('þ', 'ş')

                  .Replace('i', 'i')

                  .Replace('ö', 'ö')

                  .Replace('ç', 'ç')

                  .Replace('ý', 'ı');
        }

        public static char ConvertToTurkish(char c)
        {
            return ConvertToTurkish(c.ToString())[0];
        }
    }
}
