using System;
using System.Globalization;
using System.Text;
namespace Dorlevel.Framework.Utils.Helpers
{
    internal class NumberAsWordHelper
    {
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

        private static string NumberAsWordInternal(string nn, bool fin = true, string currencyCode = "")
        {
            StringBuilder sb = new StringBuilder();
            int tt = nn.IndexOf(',');

            long row;
            long p;
            long decimals;

            if (tt >= 0)
            {
                p = long.Parse(nn.Substring(0, tt));
                string decimalString = nn.Substring(tt + 1);
                if (decimalString.Length == 1) decimalString += "0";
                decimals = long.Parse(decimalString);
            }
            else
            {
                p = long.Parse(nn);
                decimals = 0;
            }

            row = p / 1000000;
            if (row > 0)
            {
                sb.Append(NumberAsWordInternal(row.ToString(), false)).Append("MİLYON");
                p -= row * 1000000;
            }

            row = p / 1000; 
            if (row > 0)
            {
                if (row > 1)
                    sb.Append(NumberAsWordInternal(row.ToString(), false));
                sb.Append("BİN");
                p -= row * 1000;
            }

            row = p / 100;
            if (row > 0)
            {
                if (row > 1)
                    sb.Append(NumberNames[0][row]);
                sb.Append("YÜZ");
                p -= row * 100;
            }

            row = p / 10;
            if (row > 0)
            {
                sb.Append(NumberNames[1][row]);
                p -= row * 10;
            }

            row = p;
            if (p > 0) sb.Append(NumberNames[0][row]);

            if (fin && sb.Length > 0)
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
