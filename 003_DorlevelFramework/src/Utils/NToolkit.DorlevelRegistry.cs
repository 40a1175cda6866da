/*
 * Reads a Dorlevel product's installation settings from the local machine registry and derives its
 * database password. Each version maps to a root key path, and a product's settings sit in a
 * subkey named after its package enum member under that root. The string getters all go through
 * GetRegistryStringValue, which opens that subkey, reads one value and turns a failure into an
 * empty string. GetDBPassword hashes the user name together with a 39 character slice of a key
 * file, found through the root key's KokDizin value.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using Microsoft.Win32;

namespace Dorlevel.Framework.Utils
{
    public sealed partial class NToolkit
    {        
        public sealed class DorlevelRegistry
        {
            /// <summary>
            /// Every getter indexes this map with its version argument; all three enum members have
            /// entries, so only a value cast from an undefined number raises KeyNotFoundException.
            /// </summary>
            static Dictionary<DorlevelPackageVersion, string> DorlevelRootRegistryKey = new Dictionary<DorlevelPackageVersion, string>(){
            {DorlevelPackageVersion.Dorlevel50,@"Software\Dorlevel\5.0"},
            {DorlevelPackageVersion.Dorlevel70,@"Software\Dorlevel\7.0"},
            {DorlevelPackageVersion.Dorlevel80,@"Software\Dorlevel\8.0"}
        };



            const string DbScrtFileName = @"VTGuvenlik\DBSecur.Key";
            const string DbUserNameKey = "VeriTabaniKullanicisi";
            const string DbPasswordKey = "VeriTabaniSifresi";
            const string DbName = "VeriTabaniAdi";
            const string DbServer = "VeriTabaniSunucusu";
            const string DbNumberFormat = "VeriTabaniSayiFormati";
            const string DbDateTimeFormat = "VeriTabaniTarihFormati";
            const string DbType = "VeriTabaniTipi";
            const string ProgramLocation = "ProgramDizini";

            /// <summary>
            /// Returns an empty string when the root key or the product subkey is missing; the
            /// product subkey is only tested for existence. Nothing is caught here: a missing
            /// KokDizin value, an unreadable key file or a file too short for the slice throws to
            /// the caller.
            /// </summary>
            static string GetSecureKey(DorlevelPackage nProgram, DorlevelPackageVersion version = DorlevelPackageVersion.Dorlevel80)
            {
                string key = string.Empty;

                var localMachine = Registry.LocalMachine;

                var dorlevelKey = localMachine.OpenSubKey(DorlevelRootRegistryKey[version]);
                
                if (dorlevelKey != null)
                {
                    // GetValue returns null for a missing value, and ToString on it throws
                    // NullReferenceException.
                    var kokYolu = dorlevelKey.GetValue("KokDizin").ToString();

                    // Formatting the enum gives its member name, e.g. Software\Dorlevel\8.0\Wings
                    // for Wings under Dorlevel80.
                    var dorlevelProductRegKeyName = string.Format(@"{0}\{1}", DorlevelRootRegistryKey[version],nProgram);
                    
                    var dorlevelProductKey = localMachine.OpenSubKey(dorlevelProductRegKeyName);
                   
                    if (dorlevelProductKey != null)
                    {
                        var keys = File.ReadAllText(string.Format(@"{0}\{1}", kokYolu, DbScrtFileName));
                        // Slots start at zero, so Dorlevel3 reads characters 0 to 38 and Wings 39
                        // to 77.
                        var anahtarPos = (int)nProgram * 39;

                        // Every ampersand is removed, so the key can be shorter than 39
                        // characters.
                        key = keys.Substring(anahtarPos, 39).Replace("&", "");
                        dorlevelProductKey.Close();
                    }
                    dorlevelKey.Close();
                }

                return key;
            }

            public static string GetDBServer(DorlevelPackage nProgram, DorlevelPackageVersion version = DorlevelPackageVersion.Dorlevel80)
            {
                return GetRegistryStringValue(DbServer, nProgram, version);
            }

            public static string GetDBName(DorlevelPackage nProgram, DorlevelPackageVersion version = DorlevelPackageVersion.Dorlevel80)
            {
                return GetRegistryStringValue(DbName, nProgram, version);
            }

            public static string GetDBUserName(DorlevelPackage nProgram, DorlevelPackageVersion version = DorlevelPackageVersion.Dorlevel80)
            {
                return GetRegistryStringValue(DbUserNameKey, nProgram, version);
            }

            /// <summary>
            /// The location of installation directory of product
            /// </summary>
            public static string GetProgramLocation(DorlevelPackage nProgram, DorlevelPackageVersion version = DorlevelPackageVersion.Dorlevel80)
            {
                return GetRegistryStringValue(ProgramLocation, nProgram, version);
            }

            public static string GetDbNumberFormat(DorlevelPackage nProgram, DorlevelPackageVersion version = DorlevelPackageVersion.Dorlevel80)
            {
                return GetRegistryStringValue(DbNumberFormat, nProgram, version);
            }

            public static string GetDbDateTimeFormat(DorlevelPackage nProgram, DorlevelPackageVersion version = DorlevelPackageVersion.Dorlevel80)
            {
                return GetRegistryStringValue(DbDateTimeFormat, nProgram, version);
            }

            public static string GetDbType(DorlevelPackage nProgram, DorlevelPackageVersion version = DorlevelPackageVersion.Dorlevel80)
            {
                return GetRegistryStringValue(DbType, nProgram, version);
            }

            /// <summary>
            /// Upper-cases userName + "_DBLoginSec_" + secure key invariantly, MD5-hashes its ASCII
            /// bytes into 32 upper-case hex digits, then keeps 16 of them. When the product is not
            /// installed the secure key is empty, and a password is still derived from the user
            /// name alone. Any failure, including those GetSecureKey lets through, yields an empty
            /// string.
            /// </summary>
            public static string GetDBPassword(DorlevelPackage nProgram, string userName, DorlevelPackageVersion version = DorlevelPackageVersion.Dorlevel80)
            {
                try
                {
                    var cryptoService = MD5.Create();
                    var key = string.Format("{0}_DBLoginSec_{1}", userName, GetSecureKey(nProgram, version));
                    key = key.ToUpper(CultureInfo.InvariantCulture);
                    // ASCII encoding turns each non-ASCII character into '?', so names differing
                    // only there give the same password.
                    var strBytes = cryptoService.ComputeHash(System.Text.Encoding.ASCII.GetBytes(key));

                    var crypted = new StringBuilder();

                    foreach (byte strByte in strBytes)
                    {
                        crypted.Append(strByte.ToString("X2"));
                    }

                    var value = crypted.ToString();

                    int convertedValue;
                    var newPassword = new StringBuilder();

                    // Only a leading decimal digit parses, since hex letters fail TryParse; digit
                    // d becomes the character with code d + 65, so '0' gives 'A' and '9' gives
                    // 'J'.
                    if (Int32.TryParse(value[0].ToString(), out convertedValue))
                    {
                        value = value.Remove(0, 1);
                        var newChar =
                            System.Text.Encoding.ASCII.GetChars(new[] {Convert.ToByte(convertedValue + 65)});
                        value = value.Insert(0, newChar[0].ToString());
                    }

                    // With 32 digits this runs for i = 0 to 15; even i keep value[i], odd i take
                    // value[30 - i], giving value[0], value[29], value[2], value[27] and so on.
                    for (int i = 0; i < value.Length / 2; i++)
                    {
                        newPassword.Append((i % 2 == 0) ? value[i] : value[(value.Length - 1) - (i + 1)]);
                    }

                    return newPassword.ToString();
                }
                catch (Exception)
                {
                    return string.Empty;
                }
            }

            private static string GetRegistryStringValue(string key, DorlevelPackage nProgram,DorlevelPackageVersion version)
            {
                RegistryKey localMachineKey = Registry.LocalMachine;
                string value = string.Empty;

                try
                {
                    RegistryKey dorlevelProductKey =
                        localMachineKey.OpenSubKey(string.Format(@"{0}\{1}", DorlevelRootRegistryKey[version], nProgram));
                    if (dorlevelProductKey != null)
                    {
                        // The cast yields null for a missing value; a non-string value such as a
                        // DWORD throws InvalidCastException, which the catch turns into the empty
                        // default.
                        value = (string)dorlevelProductKey.GetValue(key);
                        dorlevelProductKey.Close();
                    }
                }
                catch (Exception)
                {
                }

                return value;
            }

          
        }
    }
}
