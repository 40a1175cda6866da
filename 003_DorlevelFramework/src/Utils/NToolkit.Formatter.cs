/*
 * Converts text. Number-to-word conversion and the Turkish and Latin-1 conversions are passed
 * straight to helper classes. ReplaceTurkishCharactersWithEnglish does its own plain character
 * substitutions.
 */
using Dorlevel.Framework.Utils.Helpers;
using System;

namespace Dorlevel.Framework.Utils
{
    public sealed partial class NToolkit
    {
        public sealed class Formatter
        {

            public static string NumberToWord(double number, string currencyCode)
            {
                return NumberAsWordHelper.ToWord(number, currencyCode);
            }

            public static string TurkishToLatin1(string turkishWord)
            {
                return TurkishConvertor.ConvertFromTurkish(turkishWord);
            }
            public static string Latin1ToTurkish(string latin1)
            {
                return TurkishConvertor.ConvertToTurkish(latin1);
            }

            public static string ReplaceTurkishCharactersWithEnglish(string turkish)
            {
                return turkish
                    .Replace("İ", "I")
                    .Replace("Ö", "O")
                    .Replace("Ü", "U")
                    .Replace("Ç", "C")
                    .Replace("Ş", "S")
                    .Replace("Ğ", "G")
                    .Replace("ı", "i")
                    .Replace("ö", "o")
                    .Replace("ü", "u")
                    .Replace("ç", "c")
                    .Replace("ş", "s")
                    .Replace("ğ", "g");
            }
        }
    }
}
