/*
 * Validates a 26-character IBAN-style string in three steps: only digits and capital letters, then
 * two capital letters at the front, then the mod-97 check with letters turned into 10 to 35.
 * IsValid chains the steps with &&, so the later ones, which call Substring without length checks,
 * only see strings that passed the structure test.
 */
using System;
using System.Collections;
using System.Linq;
using Dorlevel.Framework.Utils.Extensions;

namespace Dorlevel.Framework.Utils.Helpers
{
    internal sealed class IbanValidator
    {
        /// <summary>
        /// Maps A to Z onto 10 to 35; it is filled once in the static constructor and only read
        /// afterwards.
        /// </summary>
        private static readonly Hashtable IbanConversionTable;


        static IbanValidator()
        {
            IbanConversionTable = new Hashtable();
            IbanConversionTable['A'] = 10;
            IbanConversionTable['B'] = 11;
            IbanConversionTable['C'] = 12;
            IbanConversionTable['D'] = 13;
            IbanConversionTable['E'] = 14;
            IbanConversionTable['F'] = 15;
            IbanConversionTable['G'] = 16;
            IbanConversionTable['H'] = 17;
            IbanConversionTable['I'] = 18;
            IbanConversionTable['J'] = 19;
            IbanConversionTable['K'] = 20;
            IbanConversionTable['L'] = 21;
            IbanConversionTable['M'] = 22;
            IbanConversionTable['N'] = 23;
            IbanConversionTable['O'] = 24;
            IbanConversionTable['P'] = 25;
            IbanConversionTable['Q'] = 26;
            IbanConversionTable['R'] = 27;
            IbanConversionTable['S'] = 28;
            IbanConversionTable['T'] = 29;
            IbanConversionTable['U'] = 30;
            IbanConversionTable['V'] = 31;
            IbanConversionTable['W'] = 32;
            IbanConversionTable['X'] = 33;
            IbanConversionTable['Y'] = 34;
            IbanConversionTable['Z'] = 35;
        }

        private static bool ValidateAlphaChars(string iban)
        {
            string countryCode = iban.Substring(0, 2);
            bool isLetter = true;
            foreach (char c in countryCode)
            {
                isLetter = c >= 'A' && c <= 'Z';
                if (!isLetter)
                {
                    break;
                }
            }
            return isLetter;
        }

        private static bool ValidateStructure(string iban)
        {
            // Lowercase letters, spaces and any length other than 26 fail here, as does input for
            // which Assigned is false.
            var ret = iban.Assigned() && iban.Length == 26;
            if (ret)
            {
                foreach (char c in iban)
                {
                    ret = (c >= '0' && c <= '9') || (c >= 'A' && c <= 'Z');
                    if (!ret)
                    {
                        break;
                    }
                }
            }
            return ret;
        }

        private static bool ValidateControlDigit(string ibanToValidate)
        {
            // Moves the first four characters to the end, e.g. "TR12" followed by the rest becomes
            // the rest followed by "TR12".
            string s = ibanToValidate.Substring(4) + ibanToValidate.Substring(0, 4);
            // Each letter becomes two digits, so the final length is the original length plus the
            // letter count; Replace swaps every copy of a letter at once, and the loop keeps
            // reading s as it grows.
            int charLength = s.Count(t => t >= 'A' && t <= 'Z');
            charLength += s.Length;

            for (int i = 0; i < charLength; i++)
                if (s[i] >= 'A' && s[i] <= 'Z')
                    s = s.Replace(s[i].ToString(), GetNumericValue(s[i]));

            // The digit string is too long for a long, so the remainder is taken in chunks: the
            // first 9 digits, then that remainder prefixed to the next 9, then to the rest; the
            // IBAN passes when the final remainder is 1.
            var i1 = Convert.ToInt64(s.Substring(0, 9));
            var i2 = Convert.ToInt64((i1 % 97).ToString() + s.Substring(9, 9));
            var i3 = Convert.ToInt64((i2 % 97).ToString() + s.Substring(18));

            return (i3 % 97) == 1;
        }

        private static string GetNumericValue(char c)
        {
            return ((int)IbanConversionTable[c]).ToString();
        }

        public static bool IsValid(string iban)
        {
            return ValidateStructure(iban) && ValidateAlphaChars(iban) && ValidateControlDigit(iban);
        }
    }
}
