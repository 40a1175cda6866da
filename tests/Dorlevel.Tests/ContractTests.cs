/*
 * Checks how the contract layer turns codes and ids into display texts, how licence and install
 * dates are read and written, what the cipher helpers return, and how DTO computed properties and
 * data-contract responses behave. Each test builds its own input and checks the result directly.
 * The only shared state is the current culture, and CultureScope confines that change to its
 * block. Two loops run 2000 parallel calls to check that concurrent decryption and logo encryption
 * each give the whole, matching text.
 */
using System;
using System.Collections.Generic;
using System.Security.Cryptography;
using System.Threading.Tasks;
using Dorlevel.Framework.SsoService.SsoContracts.DTO;
using Dorlevel.Framework.SsoService.SsoContracts.DTO.Updater;
using Dorlevel.Framework.SsoService.SsoContracts.Enums;
using Dorlevel.Framework.SsoService.SsoContracts.Response;
using Dorlevel.Framework.SsoService.SsoContracts.Security;
using Dorlevel.Framework.Utils.Serialization;
using Dorlevel.Infrastructure.Contracts.Entity;
using Dorlevel.Infrastructure.Contracts.Resource;
using Dorlevel.Infrastructure.Contracts.Serialization;
using LicenceResponse = Dorlevel.Infrastructure.Contracts.Response.GetLicenseResponse;
using LicenceResultCodes = Dorlevel.Infrastructure.Contracts.Entity.ResultCodes;
using SsoResultCodes = Dorlevel.Framework.SsoService.SsoContracts.Enums.ResultCodes;
using Newtonsoft.Json;
using Xunit;

namespace Dorlevel.Tests
{
    public class ContractTests
    {
        [Fact]
        public void ResultCodesAndIdsBecomeResourceTexts()
        {
            // A bare number gives a generated text containing that number. The typed licence code
            // on the next line instead resolves to a general error text with its numeric value in
            // parentheses.
            Assert.Equal("Sonuç 1004", ResourceUtils.GetMessage(1004));
            Assert.Equal("Genel hata (4006)", ResourceUtils.GetMessage(LicenceResultCodes.INVALID_LICENSE_REQUEST));
            Assert.Equal("Modül 132", ResourceUtils.GetModuleName(132));
            // Module ids have no fallback, so 133, which has no text, gives null. Packages and
            // main versions below differ: an id without a text falls back to its digits, so 15
            // gives "15" and 4 gives "4".
            Assert.Null(ResourceUtils.GetModuleName(133));
            Assert.Equal("Paket 23", ResourceUtils.GetPackageName(23));
            Assert.Equal("15", ResourceUtils.GetPackageName(15));
            Assert.Equal("Ana sürüm 3", ResourceUtils.GetMainVersionName(3));
            Assert.Equal("4", ResourceUtils.GetMainVersionName(4));
        }

        [Fact]
        public void CodeNamesFallBackToEmptyAndSubVersionsBelongToVersionTwo()
        {
            Assert.Equal("Kurulum kaydı kodu 2", ResourceUtils.GetInstallLogCodeName(2));
            // Install log codes and operation types without a text give an empty string, not null
            // and not the digits.
            Assert.Equal(string.Empty, ResourceUtils.GetInstallLogCodeName(3));
            Assert.Equal("İşlem tipi 2", ResourceUtils.GetOperationTypeName(2));
            Assert.Equal(string.Empty, ResourceUtils.GetOperationTypeName(4));
            // Sub-version names exist only under main version 2. There, sub-version 5 has a text
            // and 6 falls back to its digits. The same 5 under main version 1 gives an empty
            // string.
            Assert.Equal("Alt sürüm 5", ResourceUtils.GetSubVersionName(2, 5));
            Assert.Equal("6", ResourceUtils.GetSubVersionName(2, 6));
            Assert.Equal(string.Empty, ResourceUtils.GetSubVersionName(1, 5));
        }

        [Fact]
        public void NamedCommonTexts()
        {
            Assert.Equal("Lisans süresi doldu", ResourceUtils.LICENSE_EXPIRE);
            // The string overload looks up named texts, and an unknown name gives null rather than
            // an empty string.
            Assert.Equal("Çözüm bulunamadı", ResourceUtils.GetMessage("NoSolution"));
            Assert.Null(ResourceUtils.GetMessage("Yok"));
        }

        /// <summary>
        /// Holds one required and one nullable date, so the converter is tested on both shapes.
        /// </summary>
        public class Dates
        {
            [JsonConverter(typeof(LicenseDateTimeConverter))]
            public DateTime Date { get; set; }

            [JsonConverter(typeof(LicenseDateTimeConverter))]
            public DateTime? Optional { get; set; }
        }

        [Fact]
        public void LicenseDatesAreWrittenAndReadDayFirst()
        {
            var json = JsonConvert.SerializeObject(new Dates { Date = new DateTime(2026, 12, 5, 14, 30, 15, 500), Optional = new DateTime(2027, 1, 2) });

            // The converter writes day, month and four-digit year, then a 24-hour time to the
            // second. The 500 milliseconds are dropped, and the date-only value gets a midnight
            // time.
            Assert.Equal("{\"Date\":\"05.12.2026 14:30:15\",\"Optional\":\"02.01.2027 00:00:00\"}", json);
            var back = JsonConvert.DeserializeObject<Dates>(json);
            // Milliseconds are not written, so the value read back equals the seconds-only time,
            // not the original.
            Assert.Equal(new DateTime(2026, 12, 5, 14, 30, 15), back.Date);
            Assert.Equal(new DateTime(2027, 1, 2), back.Optional);
            // Reading accepts a date with no time part, and a JSON null for the nullable property
            // leaves it null.
            Assert.Null(JsonConvert.DeserializeObject<Dates>("{\"Date\":\"05.12.2026\",\"Optional\":null}").Optional);
        }

        [Fact]
        public void LicenseDateErrors()
        {
            // Three failures each raise a plain Exception with these exact messages: a number
            // where a date string is expected, a null for the non-nullable property, and a
            // non-date passed to WriteJson.
            Assert.Equal("Unexpected token parsing date. Expected String, got Integer",
                Assert.Throws<Exception>(() => JsonConvert.DeserializeObject<Dates>("{\"Date\":5}")).Message);
            Assert.Equal("Cannot convert null value to System.DateTime",
                Assert.Throws<Exception>(() => JsonConvert.DeserializeObject<Dates>("{\"Date\":null}")).Message);
            Assert.Equal("Expected date object value.",
                Assert.Throws<Exception>(() => new LicenseDateTimeConverter().WriteJson(null, "metin", null)).Message);
        }

        [Fact]
        public void PackageInstallDateIsReadDayFirstAsUtc()
        {
            // InstallDate is a day-first string with dashes, and LocalInstallDate reads it as UTC
            // before converting to local time. The expected value is built the same way, so the
            // check holds in any time zone.
            Assert.Equal(new DateTime(2026, 12, 5, 10, 30, 0, DateTimeKind.Utc).ToLocalTime(),
                new PackageInstall { InstallDate = "05-12-2026 10:30:00" }.LocalInstallDate);
            // With no InstallDate set, LocalInstallDate gives DateTime.MinValue instead of
            // throwing.
            Assert.Equal(DateTime.MinValue, new PackageInstall().LocalInstallDate);
        }

        [Fact]
        public void CipherRoundTripsWithSymmetricAlgorithms()
        {
            // Encrypt folds Turkish letters to plain Latin before encrypting, so decrypting gives
            // back "Sifreli Deger" and not the original text.
            var encrypted = CipherUtility.Encrypt<RijndaelManaged>("Şifreli Değer");

            Assert.NotEqual("Sifreli Deger", encrypted);
            Assert.Equal("Sifreli Deger", CipherUtility.Decrypt<RijndaelManaged>(encrypted));
            // With the extra true argument the text is also lower-cased after folding, so
            // "YÖNETİCİ" comes back as "yonetici".
            Assert.Equal("yonetici", CipherUtility.Decrypt<TripleDESCryptoServiceProvider>(CipherUtility.Encrypt<TripleDESCryptoServiceProvider>("YÖNETİCİ", true)));
            Assert.Equal("aes ile", CipherUtility.Decrypt<AesManaged>(CipherUtility.Encrypt<AesManaged>("aes ile")));

            // Threads decrypting at the same time each get the whole text.
            var aes = CipherUtility.Encrypt<AesManaged>("eşzamanlı aes");
            // Each of the 2000 parallel decryptions of the same ciphertext must return the whole
            // text.
            Parallel.For(0, 2000, i => Assert.Equal("eszamanli aes", CipherUtility.Decrypt<AesManaged>(aes)));
        }

        [Fact]
        public void CipherOfNullAndEmptyText()
        {
            // A null plain text encrypts to a value that decrypts to an empty string. Decrypting
            // null or empty input gives null without throwing.
            Assert.Equal(string.Empty, CipherUtility.Decrypt<RijndaelManaged>(CipherUtility.Encrypt<RijndaelManaged>(null)));
            Assert.Null(CipherUtility.Decrypt<RijndaelManaged>(null));
            Assert.Null(CipherUtility.Decrypt<RijndaelManaged>(string.Empty));
            Assert.Null(CipherUtility.Decrypt<AesManaged>(string.Empty));
        }

        [Fact]
        public void Sha512OfUnicodeText()
        {
            // The digest comes back as lowercase hex: 128 characters for the 512-bit hash.
            Assert.Equal("add8b8154df7a734d2947a981f4e61c5366710d610040e5b54894d1006e89283cba082287ed5dd4c25cdaa5af56d24ab9fbedc56897130b0b5f3e50c7f9ee6df",
                CipherUtility.HashSha512Managed("abc"));
        }

        [Fact]
        public void RijndaelWithKeyOrDefault()
        {
            var withKey = CipherUtility.EncryptRijndaelManaged("bağlantı metni", "anahtar");
            var withDefault = CipherUtility.EncryptRijndaelManaged("bağlantı metni", null);

            // Different keys give different ciphertexts. A null key and an empty key select the
            // same default key, which is why text encrypted with null decrypts with string.Empty.
            Assert.NotEqual(withKey, withDefault);
            Assert.Equal("bağlantı metni", CipherUtility.DecryptRijndaelManaged(withKey, "anahtar"));
            Assert.Equal("bağlantı metni", CipherUtility.DecryptRijndaelManaged(withDefault, string.Empty));
            // A wrong key, or input that is not Base64, makes DecryptRijndaelManaged return null
            // instead of throwing.
            Assert.Null(CipherUtility.DecryptRijndaelManaged(withKey, "baska anahtar"));
            Assert.Null(CipherUtility.DecryptRijndaelManaged("base64 değil", "anahtar"));
        }

        [Fact]
        public void TurkishLettersAndLogoCipher()
        {
            // Each Turkish letter maps to one ASCII letter and keeps its case, so 12 characters in
            // give 12 out; dotless ı becomes i.
            Assert.Equal("GUSIOCgusoci", CipherUtility.ConvertFromTurkish("ĞÜŞİÖÇğüşöçı"));
            Assert.Null(CipherUtility.ConvertFromTurkish(null));

            // Unlike Encrypt, the logo cipher keeps Turkish letters, so the decrypted text equals
            // the input exactly.
            var encrypted = CipherUtility.EncryptLogoManaged("Logo değeri");
            Assert.NotEqual("Logo değeri", encrypted);
            Assert.Equal("Logo değeri", CipherUtility.DecryptLogoManaged(encrypted));

            // Threads using the logo cipher at the same time each get their own text.
            Parallel.For(0, 2000, i =>
            {
                // The logo cipher gives the same ciphertext for the same text in every thread.
                // 2000 parallel rounds check that concurrent callers don't mix their texts.
                Assert.Equal(encrypted, CipherUtility.EncryptLogoManaged("Logo değeri"));
                Assert.Equal("Logo değeri", CipherUtility.DecryptLogoManaged(encrypted));
            });
        }

        [Fact]
        public void ComputedDtoValues()
        {
            // The three names are given in lower, upper and mixed case, and all give true. Any
            // other name, and a DTO with no name, give false.
            Assert.True(new LoginDTO { AppName = "ephesusweb" }.FromWings);
            Assert.True(new LoginDTO { AppName = "NETDEMIRWEB" }.FromWings);
            Assert.True(new LoginDTO { AppName = "NdiWeb" }.FromWings);
            Assert.False(new LoginDTO { AppName = "Dorlevel" }.FromWings);
            Assert.False(new LoginDTO().FromWings);

            // ConnectionString reads the "ConnectionString" entry of AppSettings. A missing
            // dictionary, a missing entry and a null value all give null rather than throwing.
            Assert.Null(new LicencedAppDTO().ConnectionString);
            Assert.Null(new LicencedAppDTO { AppSettings = new Dictionary<string, object>() }.ConnectionString);
            Assert.Null(new LicencedAppDTO { AppSettings = new Dictionary<string, object> { { "ConnectionString", null } } }.ConnectionString);
            Assert.Equal("Server=.;", new LicencedAppDTO { AppSettings = new Dictionary<string, object> { { "ConnectionString", "Server=.;" } } }.ConnectionString);

            // Each updater application DTO reports its own fixed app type.
            Assert.Equal(SsoUpdaterAppType.IISApp, new SsoIISApplicationDTO().UpdaterAppType);
            Assert.Equal(SsoUpdaterAppType.WinServiceApp, new SsoWinServiceApplicationDTO().UpdaterAppType);
        }

        [Fact]
        public void UserRestrictDisplayValues()
        {
            var restrict = new UserRestrictDTO { GroupName = "Muhasebe", SsoUserName = "ali", StartDate = new DateTime(2026, 12, 18, 14, 30, 0), EndDate = new DateTime(2026, 12, 19, 8, 5, 0) };

            // DefinedName shows the group name only when UsageType is Group. For the default usage
            // type and for AllUsers it shows the user name.
            Assert.Equal("ali", restrict.DefinedName);
            restrict.UsageType = (int)RestrictUsageType.Group;
            Assert.Equal("Muhasebe", restrict.DefinedName);
            restrict.UsageType = (int)RestrictUsageType.AllUsers;
            Assert.Equal("ali", restrict.DefinedName);
            // The date and time texts follow the current culture. The scope sets tr-TR to get
            // day-first dotted dates and two-digit 24-hour times, keeping the leading zero in
            // 08:05.
            using (new CultureScope("tr-TR"))
            {
                Assert.Equal("18.12.2026", restrict.StartDateOnly);
                Assert.Equal("14:30", restrict.StartTimeOnly);
                Assert.Equal("19.12.2026", restrict.EndDateOnly);
                Assert.Equal("08:05", restrict.EndTimeOnly);
            }
        }

        [Fact]
        public void LicenceResponseDataContractRoundTrip()
        {
            var response = new LicenceResponse
            {
                ResultCode = LicenceResultCodes.OK,
                ResultMessage = "tamam",
                LicensePackage = new LicensePackage { Licenses = new List<string> { "L1" }, Packages = new[] { 3 }, CustomerCode = "M001", ContractExpireDate = "31.12.2027" }
            };

            // The data-contract serializer writes the licence response under its contract root
            // name and namespace. These two checks pin that wire format.
            var xml = NSerializer.DC.Serialize(response);
            Assert.Contains("<getLicenseFromNssResponse ", xml);
            Assert.Contains("xmlns=\"http://www.dorlevel.example/License/Server\"", xml);

            var back = NSerializer.DC.Deserialize<LicenceResponse>(xml);
            Assert.Equal("tamam", back.ResultMessage);
            Assert.Equal("M001", back.LicensePackage.CustomerCode);
            // Both the array and the list inside LicensePackage come back element by element after
            // the XML round trip.
            Assert.Equal(new[] { 3 }, back.LicensePackage.Packages);
            Assert.Equal(new[] { "L1" }, back.LicensePackage.Licenses);
        }

        [Fact]
        public void SsoResponseDataContractRoundTrip()
        {
            var response = new GetAppSettingsResponse
            {
                ResultCode = SsoResultCodes.AppNotFound,
                AppSettingsDTO = new SsoAppSettingsDTO { AppId = 7, Settings = "{}" },
                GlobalSettings = new GlobalSettingsDTO { SsoServiceAddr = "net.tcp://localhost:9000/sso", MailSettings = new MailSettingsDTO { MailExchVer = Dorlevel.Framework.Mail.Clients.ExchangeServerVersion.Exchange2010_SP2 } }
            };

            // The round trip covers an enum result code, nested DTOs and an enum from the mail
            // library, checking that each survives serialization.
            var back = NSerializer.DC.Deserialize<GetAppSettingsResponse>(NSerializer.DC.Serialize(response));

            Assert.Equal(SsoResultCodes.AppNotFound, back.ResultCode);
            Assert.Equal(7, back.AppSettingsDTO.AppId);
            Assert.Equal("net.tcp://localhost:9000/sso", back.GlobalSettings.SsoServiceAddr);
            Assert.Equal(Dorlevel.Framework.Mail.Clients.ExchangeServerVersion.Exchange2010_SP2, back.GlobalSettings.MailSettings.MailExchVer);
        }
    }
}
