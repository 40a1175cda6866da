/*
 * Encrypts, decrypts and hashes strings with several schemes. Encrypt<T> and Decrypt<T> derive a
 * key and IV by PBKDF2 from encoded constants and stream UTF-16 text through a CryptoStream. The
 * AesManaged decrypt path is handed to AesHelper, which caches its own derivation. The Rijndael
 * pair builds a 16-byte key from a caller key or a constant, and LogoCryptHelper shares one
 * encryptor and decryptor behind a lock. Every string-returning encryptor produces base64.
 */
using System;
using System.Security.Cryptography;
using System.Text;

namespace Dorlevel.Framework.SsoService.SsoContracts.Security
{
    public class CipherUtility
    {
        private const string EncodedSalt = "cGboP8Cnh4xsQNB=";
        private const string EncodedPassPhrase = "cGboP8Cnh4xsQNB=";
        private const string EncodedRijndaelKey = "cGboP8Cnh4xsQNB=";
        /// <summary>
        /// Text is normalized before encryption, so Decrypt&lt;T&gt; returns the converted value:
        /// "Şeker" with toLower comes back as "seker". A null value writes nothing, so its
        /// ciphertext decrypts to an empty string.
        /// </summary>
        public static string Encrypt<T>(string value, bool toLower = false) where T : SymmetricAlgorithm, new()
        {
            value = ConvertFromTurkish(value);
            if (toLower)
            {
                value = string.IsNullOrEmpty(value) ? value : value.ToLowerInvariant();
            }
            var passPhrase = Encoding.UTF8.GetString(Convert.FromBase64String(EncodedPassPhrase));
            var saltValue = Encoding.UTF8.GetString(Convert.FromBase64String(EncodedSalt));
            var rgb = new Rfc2898DeriveBytes(passPhrase, Encoding.Unicode.GetBytes(saltValue));
            SymmetricAlgorithm algorithm = new T();
            // KeySize and BlockSize are in bits, so >> 3 gives bytes: AesManaged's 256 and 128
            // give a 32-byte key and a 16-byte IV. Both come from one PBKDF2 stream, so the key
            // must be read before the IV, as Decrypt<T> and AesHelper also do.
            var rgbKey = rgb.GetBytes(algorithm.KeySize >> 3);
            var rgbIV = rgb.GetBytes(algorithm.BlockSize >> 3);
            var transform = algorithm.CreateEncryptor(rgbKey, rgbIV);
            using (var buffer = new System.IO.MemoryStream())
            {
                using (var stream = new CryptoStream(buffer, transform, CryptoStreamMode.Write))
                {
                    // Closing the writer closes the CryptoStream, which writes the final padded
                    // block. ToArray must run after these blocks, and it still works on the closed
                    // MemoryStream.
                    using (var writer = new System.IO.StreamWriter(stream, Encoding.Unicode))
                    {
                        writer.Write(value);
                    }
                }
                return Convert.ToBase64String(buffer.ToArray());
            }
        }
        /// <summary>
        /// Only the simple type name is checked, so any type named AesManaged goes to AesHelper,
        /// which ignores T. That branch runs before the empty check, but AesHelper also returns
        /// null for null or empty text.
        /// </summary>
        public static string Decrypt<T>(string text) where T : SymmetricAlgorithm, new()
        {
            if (typeof(T).Name.Equals("AesManaged", StringComparison.InvariantCultureIgnoreCase))
            {
                return AesHelper.Decrypt(text);
            }
            if (string.IsNullOrEmpty(text))
            {
                return null;
            }
            var passPhrase = Encoding.UTF8.GetString(Convert.FromBase64String(EncodedPassPhrase));
            var saltValue = Encoding.UTF8.GetString(Convert.FromBase64String(EncodedSalt));
            var rgb = new Rfc2898DeriveBytes(passPhrase, Encoding.Unicode.GetBytes(saltValue));
            SymmetricAlgorithm algorithm = new T();
            var rgbKey = rgb.GetBytes(algorithm.KeySize >> 3);
            var rgbIV = rgb.GetBytes(algorithm.BlockSize >> 3);
            var transform = algorithm.CreateDecryptor(rgbKey, rgbIV);
            // Nothing is caught. Bad base64 throws FormatException, and a wrong key or corrupt
            // data throws CryptographicException while reading.
            using (var buffer = new System.IO.MemoryStream(Convert.FromBase64String(text)))
            {
                using (var stream = new CryptoStream(buffer, transform, CryptoStreamMode.Read))
                {
                    using (var reader = new System.IO.StreamReader(stream, Encoding.Unicode))
                    {
                        return reader.ReadToEnd();
                    }
                }
            }
        }
        /// <summary>
        /// Hashes UTF-16LE bytes, not UTF-8, and returns lowercase hex: the 64 hash bytes give 128
        /// characters. Stored hashes compare only if they were made the same way. Null text throws.
        /// </summary>
        public static string HashSha512Managed(string text)
        {
            var textBytes = new UnicodeEncoding().GetBytes(text);
            var sha512 = new SHA512Managed();
            string result = "";
            byte[] hash = sha512.ComputeHash(textBytes);
            foreach (var x in hash)
            {
                result += string.Format("{0:x2}", x);
            }
            return result;
        }
        /// <summary>
        /// Uses AES-128 in CBC mode with PKCS7 padding. Any exception, from null or bad base64 to a
        /// wrong key, is caught and returns null, so the causes cannot be told apart.
        /// </summary>
        public static string DecryptRijndaelManaged(string textToDecrypt, string key)
        {
            try
            {
                RijndaelManaged rijndaelCipher = new RijndaelManaged
                {
                    Mode = CipherMode.CBC,
                    Padding = PaddingMode.PKCS7,
                    KeySize = 128,
                    BlockSize = 128
                };
                byte[] encryptedData = Convert.FromBase64String(textToDecrypt);
                var password = Encoding.UTF8.GetString(!string.IsNullOrEmpty(key)? Encoding.UTF8.GetBytes(key):Convert.FromBase64String(EncodedRijndaelKey));
                byte[] keyBytes = Encoding.UTF8.GetBytes(password);
                // A null or empty key selects the built-in encoded key. The key is then fixed at
                // 16 bytes: a longer UTF-8 key keeps its first 16 bytes, and a shorter one is
                // padded with the zeros of the new array, so "abc" gives 61 62 63 followed by 13
                // zeros.
                byte[] truncateBytes = new byte[16];
                Int32 len = keyBytes.Length;
                if (len > truncateBytes.Length)
                    len = truncateBytes.Length;
                Array.Copy(keyBytes, truncateBytes, len);

                // Key and IV take the same 16 bytes, as in EncryptRijndaelManaged, so the two
                // methods must stay in step.
                rijndaelCipher.Key = truncateBytes;
                rijndaelCipher.IV = truncateBytes;

                byte[] plainText = rijndaelCipher.CreateDecryptor().TransformFinalBlock(encryptedData, 0, encryptedData.Length);
                return Encoding.UTF8.GetString(plainText);
            }
            catch
            {
                return null;
            }
        }
        /// <summary>
        /// Follows the same key rules as DecryptRijndaelManaged and returns base64. It catches
        /// nothing, so null text throws.
        /// </summary>
        public static string EncryptRijndaelManaged(string textToEncrypt, string key)
        {
            RijndaelManaged rijndaelCipher = new RijndaelManaged
            {
                Mode = CipherMode.CBC,
                Padding = PaddingMode.PKCS7,
                KeySize = 128,
                BlockSize = 128
            };

            byte[] pwdBytes = Encoding.UTF8.GetBytes(!string.IsNullOrEmpty(key) ? key : Encoding.UTF8.GetString(Convert.FromBase64String(EncodedRijndaelKey)));
            byte[] truncateBytes = new byte[16];
            Int32 len = pwdBytes.Length;
            if (len > truncateBytes.Length)
                len = truncateBytes.Length;
            Array.Copy(pwdBytes, truncateBytes, len);

            rijndaelCipher.Key = truncateBytes;
            rijndaelCipher.IV = truncateBytes;

            ICryptoTransform transform = rijndaelCipher.CreateEncryptor();
            byte[] plainText = Encoding.UTF8.GetBytes(textToEncrypt);
            return Convert.ToBase64String(transform.TransformFinalBlock(plainText, 0, plainText.Length));
        }
        
        /// <summary>
        /// Maps six Turkish letters in each case to ASCII, so "Işık Gül" becomes "Isik Gul"; null
        /// or empty input is returned unchanged.
        /// </summary>
        public static string ConvertFromTurkish(string s)
        {
            if (string.IsNullOrEmpty(s))
            {
                return s;
            }
            return s.Replace('Ğ', 'G')
                .Replace('Ü', 'U')
                .Replace('Ş', 'S')
                .Replace('İ', 'I')
                .Replace('Ö', 'O')
                .Replace('Ç', 'C')
                .Replace('ğ', 'g')
                .Replace('ü', 'u')
                .Replace('ş', 's')
                .Replace('ö', 'o')
                .Replace('ç', 'c')
                .Replace('ı', 'i');
        }

        /// <summary>
        /// These wrappers use LogoCryptHelper's shared transforms rather than the PBKDF2-derived
        /// keys above.
        /// </summary>
        public static string EncryptLogoManaged(string value)
        {
            return LogoCryptHelper.Encrypt(value);
        }

        public static string DecryptLogoManaged(string text)
        {
            return LogoCryptHelper.Decrypt(text);
        }
    }

    /// <summary>
    /// Derives the AesManaged key and IV once, in static initializers that run in textual order.
    /// _password and _salt must stay above _rgb, and _rgbKey above _rgbIV, or the derived values
    /// change or initialization throws.
    /// </summary>
    public class AesHelper
    {
        private const string EncodedSalt = "cGboP8Cnh4xsQNB=";
        private const string EncodedPassPhrase = "cGboP8Cnh4xsQNB=";

        private static string _password = Encoding.UTF8.GetString(Convert.FromBase64String(EncodedPassPhrase));
        private static string _salt = Encoding.UTF8.GetString(Convert.FromBase64String(EncodedSalt));
        private static DeriveBytes _rgb = new Rfc2898DeriveBytes(_password, Encoding.Unicode.GetBytes(_salt));
        private static SymmetricAlgorithm _algorithm = new AesManaged();
        private static byte[] _rgbKey = _rgb.GetBytes(_algorithm.KeySize >> 3);
        private static byte[] _rgbIV = _rgb.GetBytes(_algorithm.BlockSize >> 3);
        private static ICryptoTransform _transform = _algorithm.CreateDecryptor(_rgbKey, _rgbIV);
        /// <summary>
        /// A fresh decryptor on each call keeps concurrent calls from sharing a transform.
        /// </summary>
        public static string Decrypt(string text)
        {
            if (string.IsNullOrEmpty(text))
            {
                return null;
            }
            using (var buffer = new System.IO.MemoryStream(Convert.FromBase64String(text)))
            {
                using (var stream = new CryptoStream(buffer, _algorithm.CreateDecryptor(_rgbKey, _rgbIV), CryptoStreamMode.Read))
                {
                    using (var reader = new System.IO.StreamReader(stream, Encoding.Unicode))
                    {
                        return reader.ReadToEnd();
                    }
                }
            }
        }
    }

    /// <summary>
    /// Static field initializers run before this static constructor, so key and vector are already
    /// set when SetEDParameters runs. The encryptor and decryptor it builds are shared by every
    /// caller.
    /// </summary>
    public class LogoCryptHelper
    {
        static LogoCryptHelper()
        {
            SetEDParameters(key);
        }
        static byte[] key = new byte[] { 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00 };
        static byte[] vector = new byte[] { 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00 };
        static ICryptoTransform encryptor;
        static ICryptoTransform decryptor;
        static UTF8Encoding encoder;
        static object transformLock = new object();

        /// <summary>
        /// Replaces both shared transforms for all later calls. keyBytes must be 16, 24 or 32 bytes
        /// long; the vector is kept, and padding stays at the RijndaelManaged default, PKCS7.
        /// </summary>
        public static void SetEDParameters(byte[] keyBytes)
        {
            RijndaelManaged rm = new RijndaelManaged { Mode = CipherMode.CBC, KeySize = 128 };
            encryptor = rm.CreateEncryptor(keyBytes, vector);
            decryptor = rm.CreateDecryptor(keyBytes, vector);
            encoder = new UTF8Encoding();
        }
        /// normal metni rijndaelmanaged ile ifreleyip base64e evirir 
        public static string Encrypt(string unencrypted)
        {
            return Convert.ToBase64String(Encrypt(encoder.GetBytes(unencrypted)));
        }
        /// base64 olarak gelen rijndaelmanaged ifreyi normal metne evirir
        public static string Decrypt(string encrypted)
        {
            return Encoding.UTF8.GetString(Decrypt(Convert.FromBase64String(encrypted)));
        }
        public static byte[] Encrypt(byte[] buffer)
        {
            return Transform(buffer, encryptor);
        }
        public static byte[] Decrypt(byte[] buffer)
        {
            return Transform(buffer, decryptor);
        }

        /// <summary>
        /// Disposing the CryptoStream flushes the final padded block, so ToArray comes after the
        /// using block. One lock covers Encrypt and Decrypt, so two threads never run the shared
        /// transforms at once.
        /// </summary>
        protected static byte[] Transform(byte[] buffer, ICryptoTransform transform)
        {
            System.IO.MemoryStream stream = new System.IO.MemoryStream();
            lock (transformLock)
                using (CryptoStream cs = new CryptoStream(stream, transform, CryptoStreamMode.Write))
                {
                    cs.Write(buffer, 0, buffer.Length);
                }
            return stream.ToArray();
        }
    }
}
