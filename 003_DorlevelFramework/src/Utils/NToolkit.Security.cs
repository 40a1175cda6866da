/*
 * String and file cryptography helpers. DESEncrypt and DESDecrypt are inverses over Base64 text
 * and share DES_KEY as both key and IV. MD5CheckSum hashes a file or an open file stream to
 * hyphenated hex. DorlevelEncrypt and DorlevelDecrypt shift each upper-cased character by a
 * position-dependent amount derived from KEY, and GetDorlevelHash applies the same downward shift
 * and then replaces trailing spaces.
 */
using System;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.IO;

namespace Dorlevel.Framework.Utils
{
    public sealed partial class NToolkit
    {
        public static class Security
        {
            /// <summary>
            /// The shift for position i in a string of length n is 23 % (i + 1 + n + KEY), which is
            /// 23 once the divisor exceeds 23; for n = 5 the shifts are 7, 6, 5, 4, 3.
            /// </summary>
            private const int KEY = 10;

            /// <summary>
            /// Encrypts the string with DES Encryption
            /// </summary>
            /// <param name="plainText">The string which needs to be encrypted</param>
            public static string DESEncrypt(string plainText)
            {
                if (string.IsNullOrEmpty(plainText))
                    throw new ArgumentNullException("The string which needs to be encrypted can not be null.");

                DESCryptoServiceProvider cryptoProvider = new DESCryptoServiceProvider();
                MemoryStream memoryStream = new MemoryStream();
                // DES takes an 8-byte key and an 8-byte IV, so DES_KEY must be exactly 8 bytes.
                CryptoStream cryptoStream = new CryptoStream(memoryStream, cryptoProvider.CreateEncryptor(DES_KEY, DES_KEY), CryptoStreamMode.Write);
                // StreamWriter writes UTF-8 without a byte order mark, which the StreamReader in
                // DESDecrypt reads back by default.
                StreamWriter writer = new StreamWriter(cryptoStream);
                writer.Write(plainText);
                // The flush pushes buffered text into the crypto stream before FlushFinalBlock
                // pads and writes the last block; without that order the final block would be
                // missing.
                writer.Flush();
                cryptoStream.FlushFinalBlock();
                writer.Flush();

                // GetBuffer can be longer than the data, so Length bounds what is encoded.
                return Convert.ToBase64String(memoryStream.GetBuffer(), 0, (int)memoryStream.Length);
            }

            /// <summary>
            /// Decrypts the string which has been encrypted by the DES Encyrption method.
            /// </summary>
            /// <param name="cryptedString">THe string which will be decrypted.</param>
            public static string DESDecrypt(string cryptedString)
            {
                if (string.IsNullOrEmpty(cryptedString))
                    throw new ArgumentNullException("The string which needs to be decrypted can not be null.");

                DESCryptoServiceProvider cryptoProvider = new DESCryptoServiceProvider();
                // Text that is not Base64 throws FormatException; a wrong key or damaged data
                // surfaces as CryptographicException while reading.
                MemoryStream memoryStream = new MemoryStream(Convert.FromBase64String(cryptedString));
                CryptoStream cryptoStream = new CryptoStream(memoryStream, cryptoProvider.CreateDecryptor(DES_KEY, DES_KEY), CryptoStreamMode.Read);

                StreamReader reader = new StreamReader(cryptoStream);
                return reader.ReadToEnd();
            }

            private static byte[] DES_KEY = System.Text.Encoding.ASCII.GetBytes("YOUR_KEY");

            /// <summary>
            /// Calculates Md5 checksum of the given file
            /// </summary>
            /// <param name="file">cheksum will be calculated for this file</param>
            public static string MD5CheckSum(string file)
            {
                using (FileStream fileStream = new FileStream(file, FileMode.Open, FileAccess.Read))
                {
                    return MD5CheckSum(fileStream);
                }
            }

            /// <summary>
            /// Calculates Md5 checksum of the given filestream
            /// </summary>
            /// <param name="fileStream">cheksum will be calculated for this file</param>
            public static string MD5CheckSum(FileStream fileStream)
            {
                MD5 md5 = new MD5CryptoServiceProvider();

                byte[] hashValue = md5.ComputeHash(fileStream);

                // Upper-case hex pairs joined by hyphens, 47 characters for the 16-byte digest.
                return BitConverter.ToString(hashValue);
            }

            public static string DorlevelEncrypt(string str)
            {
                return DorlevelEncrypt(str, true);
            }

            public static string DorlevelDecrypt(string str)
            {
                return DorlevelEncrypt(str, false);
            }

            /// <summary>
            /// Upper-cases first, so decrypting never restores the original case, and a Ÿ becomes a
            /// space before shifting. Encrypting subtracts the shift and decrypting adds it: "AB"
            /// has shifts 10 and 9, encrypts to "79" and decrypts back to "AB".
            /// </summary>
            private static string DorlevelEncrypt(string str, bool code)
            {
                if (string.IsNullOrEmpty(str))
                    return String.Empty;

                var characters = str.ToUpper().ToCharArray();

                for (var i = 0; i < str.Length; i++)
                {
                    if (characters[i] == 376) //umlaut Y
                        characters[i] = ' ';
                }

                for (var i = 0; i < str.Length; i++)
                {
                    var c = i + 1 + str.Length + KEY;
                    c = 23 % c;

                    if (!code)
                        characters[i] = (char) (characters[i] + c);
                    else
                        characters[i] = (char) (characters[i] - c);
                }

                return new string(characters);
            }

            /// <summary>
            /// With code set to true, every character is upper-cased and shifted down as in
            /// DorlevelEncrypt, but without the Ÿ replacement; Convert.ToChar throws
            /// OverflowException when a character's code is smaller than its shift.
            /// </summary>
            public static string GetDorlevelHash(string str)
            {
                int ascii, s;
                char space = System.Convert.ToChar(32);
                char Umlaut = System.Convert.ToChar(255);
                bool code = true;
                int key = KEY;
                var returnValue = str;

                for (int i = 0; i < str.Length; i++)
                {
                    var characters = returnValue.ToArray();
                    characters[i] = str.ToUpper()[i];
                    returnValue = new string(characters);

                    ascii = returnValue[i];
                    s = i + 1 + str.Length + key;
                    s = 23 % s;

                    var newAsciiValue = (code) ? ascii - s : ascii + s;

                    var characters2 = returnValue.ToArray();
                    characters2[i] = System.Convert.ToChar(newAsciiValue);
                    returnValue = new string(characters2);
                } // for

                if (code)
                {
                    // Trailing spaces in the result, from the end down to index 1 but never index
                    // 0, become char 255; for a five-character input the last shift is 3, so '#'
                    // (35) lands on a space and is replaced.
                    for (int i = returnValue.Length - 1; i >= 1; i--)
                    {
                        if (returnValue[i] == space)
                        {
                            var characters2 = returnValue.ToArray();
                            characters2[i] = Umlaut;
                            returnValue = new string(characters2);
                        }
                        else
                        {
                            break;
                        }
                    }
                } // if

                return returnValue;
            }
        }
    }
}
