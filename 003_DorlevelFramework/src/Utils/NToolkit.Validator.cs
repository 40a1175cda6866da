/*
 * Format and checksum validators answering with a bool. IBAN checks go to IbanValidator, email and
 * web addresses are regex matches, and tax and identity numbers are checked digit by digit against
 * their check digits. ValidateTaxNumber returns false for null, while the regex-based methods
 * throw ArgumentNullException.
 */
using Dorlevel.Framework.Utils.Helpers;
using System;
using System.Linq;
using System.Text.RegularExpressions;

namespace Dorlevel.Framework.Utils
{
    public sealed partial class NToolkit
    {
        public sealed class Validator
        {
            #region Constant Members
            const string EmailPattern = "^(([A-Za-z0-9]+_+)|([A-Za-z0-9]+\\-+)|([A-Za-z0-9]+\\.+)|([A-Za-z0-9]+\\++))*[A-Za-z0-9]+@((\\w+\\-+)|(\\w+\\.))*\\w{1,63}\\.[a-zA-Z]{2,6}$";
            /// <summary>
            /// The scheme prefix is optional, so a bare dotted host name also matches.
            /// </summary>
            const string WebAddressPattern = @"^((http|ftp|https):\/\/)*[\w\-_]+(\.[\w\-_]+)+([\w\-\.,@?^=%&amp;:/~\+#]*[\w\-\@?^=%&amp;/~\+#])?$";
            #endregion

            #region Public Static Members
            public static bool ValidateIban(string iban)
            {
                return IbanValidator.IsValid(iban);
            }

            public static bool ValidateEmail(string email)
            {
                return Regex.IsMatch(email, EmailPattern);
            }

            public static bool ValidateWebAddress(string webAddress)
            {
                return Regex.IsMatch(webAddress, WebAddressPattern);
            }

            /// <summary>
            /// Needs exactly ten digits. Digit i, counted from 0, plus 9 - i modulo 10 gives t,
            /// which is multiplied by 2 to the power 9 - i and reduced modulo 9, a zero remainder
            /// from a nonzero t counting as 9. Ten minus the last digit of the sum, or 0, must
            /// equal the tenth digit. For 0000000000 the terms are 9, 5, 5, 6, 7, 1, 6, 8, 2,
            /// summing to 49, so 0000000001 passes and 0000000000 fails.
            /// </summary>
            public static bool ValidateTaxNumber(string taxNumber)
            {
                if (taxNumber == null)
                    return false;

                char[] characters = taxNumber.ToCharArray();

                if (characters.Length != 10)
                    return false;

                int[] digits = new int[characters.Length];

                for (int i = 0; i < characters.Length; i++)
                {
                    if (!Char.IsDigit(characters[i]))
                        return false;

                    digits[i] = Convert.ToInt16(characters[i].ToString());
                }

                //T1
                short t1 = (short)((digits.ElementAt(0) + 9) % 10);
                short t2 = (short)((digits.ElementAt(1) + 8) % 10);
                short t3 = (short)((digits.ElementAt(2) + 7) % 10);
                short t4 = (short)((digits.ElementAt(3) + 6) % 10);
                short t5 = (short)((digits.ElementAt(4) + 5) % 10);
                short t6 = (short)((digits.ElementAt(5) + 4) % 10);
                short t7 = (short)((digits.ElementAt(6) + 3) % 10);
                short t8 = (short)((digits.ElementAt(7) + 2) % 10);
                short t9 = (short)((digits.ElementAt(8) + 1) % 10);

                int checkSum = digits.ElementAt(9);

                short calculatedCheckSum1 = (short)(t1 * 512 % 9);
                short calculatedCheckSum2 = (short)(t2 * 256 % 9);
                short calculatedCheckSum3 = (short)(t3 * 128 % 9);
                short calculatedCheckSum4 = (short)(t4 * 64 % 9);
                short calculatedCheckSum5 = (short)(t5 * 32 % 9);
                short calculatedCheckSum6 = (short)(t6 * 16 % 9);
                short calculatedCheckSum7 = (short)(t7 * 8 % 9);
                short calculatedCheckSum8 = (short)(t8 * 4 % 9);
                short calculatedCheckSum9 = (short)(t9 * 2 % 9);


                if (t1 != 0 && calculatedCheckSum1 == 0)
                    calculatedCheckSum1 = 9;
                if (t2 != 0 && calculatedCheckSum2 == 0)
                    calculatedCheckSum2 = 9;
                if (t3 != 0 && calculatedCheckSum3 == 0)
                    calculatedCheckSum3 = 9;
                if (t4 != 0 && calculatedCheckSum4 == 0)
                    calculatedCheckSum4 = 9;
                if (t5 != 0 && calculatedCheckSum5 == 0)
                    calculatedCheckSum5 = 9;
                if (t6 != 0 && calculatedCheckSum6 == 0)
                    calculatedCheckSum6 = 9;
                if (t7 != 0 && calculatedCheckSum7 == 0)
                    calculatedCheckSum7 = 9;
                if (t8 != 0 && calculatedCheckSum8 == 0)
                    calculatedCheckSum8 = 9;
                if (t9 != 0 && calculatedCheckSum9 == 0)
                    calculatedCheckSum9 = 9;

                short sum = (short)(calculatedCheckSum1 + calculatedCheckSum2 + calculatedCheckSum3 + calculatedCheckSum4 + calculatedCheckSum5 + calculatedCheckSum6 + calculatedCheckSum7 + calculatedCheckSum8 + calculatedCheckSum9);

                if (sum % 10 == 0)
                    sum = 0;
                else
                    sum = (short)(10 - sum % 10);


                return sum == checkSum;
            }

            /// <summary>
            /// Eleven digits with a nonzero first are required. With O the sum of digits 1, 3, 5,
            /// 7, 9 and E of digits 2, 4, 6, 8, the tenth digit must be (7O + 9E) % 10, and the
            /// eleventh both the sum of the first ten and 8O, modulo 10. For 10000000078, O = 1 and
            /// E = 0 give 7 and 8.
            /// </summary>
            public static bool ValidateTCIdentity(string identityNo)
            {
                var regex = new Regex("^[1-9][0-9]{10}$");

                if (!regex.IsMatch(identityNo))
                    return false;

                // İlk  Digit
                var n1 = Convert.ToInt32(identityNo.Substring(0, 1));
                var n2 = Convert.ToInt32(identityNo.Substring(1, 1));
                var n3 = Convert.ToInt32(identityNo.Substring(2, 1));
                var n4 = Convert.ToInt32(identityNo.Substring(3, 1));
                var n5 = Convert.ToInt32(identityNo.Substring(4, 1));
                var n6 = Convert.ToInt32(identityNo.Substring(5, 1));
                var n7 = Convert.ToInt32(identityNo.Substring(6, 1));
                var n8 = Convert.ToInt32(identityNo.Substring(7, 1));
                var n9 = Convert.ToInt32(identityNo.Substring(8, 1));
                var n10 = Convert.ToInt32(identityNo.Substring(9, 1));
                var n11 = Convert.ToInt32(identityNo.Substring(10, 1));

                if (!((n1 + n3 + n5 + n7 + n9 + n2 + n4 + n6 + n8 + n10) % 10 == n11))
                    return false;

                if (!(((((n1 + n3 + n5 + n7 + n9) * 7) + ((n2 + n4 + n6 + n8) * 9)) % 10) == n10))
                    return false;

                var checksum = (((n1 + n3 + n5 + n7 + n9) * 8) % 10);

                return (checksum == n11);
            }
            #endregion

        }
    }
}
