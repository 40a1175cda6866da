/*
 * Spells an amount in Turkish words. ToWord rounds to two decimals and writes the value with a
 * comma separator. NumberAsWordInternal splits that text into whole and decimal parts and spells
 * each one by peeling off millions, thousands, hundreds, tens and units. It recurses for the
 * millions, the thousands and the decimals.
 */
using System;
using System.Globalization;
using System.Text;
namespace Dorlevel.Framework.Utils.Helpers
{
    internal class NumberAsWordHelper
    {
        /// <summary>
        /// Row 0 holds the unit words for digits 1 to 9 and row 1 the tens for 10 to 90; index 0 is
        /// empty, so a zero digit adds nothing.
        /// </summary>
        private static readonly string[][] NumberNames = new string[2][] {
		new string[] {
			"",
			"BİR",
			"İKİ",
			"ÜÇ",
			"DÖRT",
			"BEŞ",
			"ALTI",
			"YEDİ",
			"SEKİZ",
			"DOKUZ"
		},
		new string[] {
			"",
			"ON",
			"YİRMİ",
			"OTUZ",
			"KIRK",
			"ELLİ",
			"ALTMIŞ",
			"YETMİŞ",
			"SEKSEN",
			"DOKSAN"
		}
	};

        private static string NumberAsWordInternal(string numberText, bool appendCurrency = true, string currencyCode = "")
        {
            StringBuilder sb = new StringBuilder();
            int commaIndex = numberText.IndexOf(',');

            long count;
            long wholePart;
            long decimals;

            if (commaIndex >= 0)
            {
                wholePart = long.Parse(numberText.Substring(0, commaIndex));
                string decimalString = numberText.Substring(commaIndex + 1);
                // A single decimal digit means tenths, so "5" is padded to "50".
                if (decimalString.Length == 1) decimalString += "0";
                decimals = long.Parse(decimalString);
            }
            else
            {
                wholePart = long.Parse(numberText);
                decimals = 0;
            }

            count = wholePart / 1000000;
            if (count > 0)
            {
                sb.Append(NumberAsWordInternal(count.ToString(), false)).Append("MİLYON");
                wholePart -= count * 1000000;
            }

            count = wholePart / 1000; 
            if (count > 0)
            {
                // Exactly one thousand or one hundred is written without the word for one, while
                // one million keeps it.
                if (count > 1)
                    sb.Append(NumberAsWordInternal(count.ToString(), false));
                sb.Append("BİN");
                wholePart -= count * 1000;
            }

            count = wholePart / 100;
            if (count > 0)
            {
                if (count > 1)
                    sb.Append(NumberNames[0][count]);
                sb.Append("YÜZ");
                wholePart -= count * 100;
            }

            count = wholePart / 10;
            if (count > 0)
            {
                sb.Append(NumberNames[1][count]);
                wholePart -= count * 10;
            }

            count = wholePart;
            if (wholePart > 0) sb.Append(NumberNames[0][count]);

            // Worked case 1250.5 with "TL": BİN, İKİYÜZ and ELLİ are joined as BİNİKİYÜZELLİ, then
            // " TL" and " ELLİ KURUŞ" are appended. For other codes, the code follows the whole
            // part only when there are no decimals; otherwise it comes after the decimals, which
            // follow " , ". A zero whole part gets no code here.
            if (appendCurrency && sb.Length > 0)
                if (currencyCode == "TL")
                    sb.Append(' ' + currencyCode);
                else
                if (decimals <= 0)
                    sb.Append(' ' + currencyCode);

            if (decimals > 0)
                if (currencyCode == "TL")
                    sb.Append(' ').Append(NumberAsWordInternal(decimals.ToString(), false)).Append(" KURUŞ");
                else
                    sb.Append(" , ").Append(NumberAsWordInternal(decimals.ToString(), false)).Append(' ' + currencyCode);

            return sb.ToString();
        }

        public static string ToWord(double number, string currencyCode)
        {
            return NumberAsWordInternal(Convert.ToString(Math.Round(number, 2), CultureInfo.InvariantCulture).Replace('.', ','), true, currencyCode);
        }
    }
}
