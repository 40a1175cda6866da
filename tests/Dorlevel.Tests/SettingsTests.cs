/*
 * Checks that settings classes built on the framework's attributed base types survive a write and
 * a read through each serializer: an appSettings XML file, JSON text with per-property metadata,
 * and a subkey under HKLM in the registry. NewSettings builds one filled instance and
 * AssertRoundTrip checks the fields every serializer must restore, so each test writes, inspects
 * the raw output, reads back and compares. Other tests pin the program-config reader's defaults
 * and parse errors, the rules for empty versus missing keys, and the exact error texts for a wrong
 * settings type or a missing registry root.
 */
using System;
using System.IO;
using Dorlevel.Framework.Diagnostics.Tracing;
using Dorlevel.Framework.Mail.Clients;
using Dorlevel.Framework.Mail.Common;
using Dorlevel.Framework.Settings;
using Dorlevel.Framework.Types;
using Microsoft.Win32;
using Newtonsoft.Json.Linq;
using Xunit;

namespace Dorlevel.Tests
{
    public class SettingsTests
    {
        /// <summary>
        /// Mixes inherited global settings with its own: two under explicit keys, one excluded from
        /// serialization, and a nested settings object whose keys sit beside the others
        /// (ntrace.level in the XML test).
        /// </summary>
        public class AppSettings : NGlobalSettings
        {
            [NSetting(SerializeName = "app.started")]
            public DateTime Started { get; set; }

            /// <summary>
            /// Left null by NewSettings; the XML test expects it written as 0, and the JSON test
            /// reads its type name from the metadata.
            /// </summary>
            [NSetting(SerializeName = "app.retries")]
            public int? Retries { get; set; }

            /// <summary>
            /// NewSettings gives it a value so the tests can check that the value never reaches the
            /// output and reads back as null.
            /// </summary>
            [NSetting(Serialize = false)]
            public string NotSerialized { get; set; }

            [NSetting]
            public NTraceSettings Trace { get; set; }
        }

        private static AppSettings NewSettings()
        {
            return new AppSettings
            {
                SsoServiceAddr = "net.tcp://localhost:9000/sso",
                DefaultMailClient = MailClientType.ExchangeClient,
                MailExchVer = ExchangeServerVersion.Exchange2013,
                MailServerPort = 587,
                MailSsl = true,
                MailFrom = "gonderen@ornek.com",
                Started = new DateTime(2026, 12, 18, 10, 30, 15),
                NotSerialized = "yok",
                Trace = new NTraceSettings { TraceLevel = NTraceLevel.Verbose, FileMaxCount = 3 }
            };
        }

        private static void AssertRoundTrip(AppSettings back)
        {
            Assert.Equal("net.tcp://localhost:9000/sso", back.SsoServiceAddr);
            Assert.Equal(MailClientType.ExchangeClient, back.DefaultMailClient);
            Assert.Equal(ExchangeServerVersion.Exchange2013, back.MailExchVer);
            Assert.Equal(587, back.MailServerPort);
            Assert.True(back.MailSsl);
            Assert.Equal("gonderen@ornek.com", back.MailFrom);
            Assert.Equal(new DateTime(2026, 12, 18, 10, 30, 15), back.Started);
            Assert.Equal(NTraceLevel.Verbose, back.Trace.TraceLevel);
            Assert.Equal(3, back.Trace.FileMaxCount);
        }

        [Fact]
        public void AppSettingsAreReadFromTheProgramConfig()
        {
            // Reads the test program's own config file, which must hold test.text, test.number as
            // 42 and test.flag as true for these assertions to pass.
            Assert.Equal("metin", NAppSettings.ReadSetting("test.text"));
            Assert.Equal("varsayılan", NAppSettings.ReadSetting("yok", "varsayılan"));
            Assert.Equal(42, NAppSettings.ReadSetting<int>("test.number", 0));
            Assert.True(NAppSettings.ReadSetting("test.flag", false));
            Assert.Equal(7, NAppSettings.ReadSetting("yok", 7));
            // The default is returned only for a missing key; a present value that cannot convert
            // to the requested type throws instead.
            Assert.Throws<FormatException>(() => NAppSettings.ReadSetting<int>("test.text", 0));
        }

        [Fact]
        public void AppConfigSerializerWritesAppSettingsFile()
        {
            using (var folder = new TempFolder())
            {
                // The yeni subfolder does not exist yet, so Serialize has to create missing
                // folders on the way to the file.
                var file = Path.Combine(folder.Path, "yeni", "ayarlar.config");

                new NAppConfigSettingSerializer(typeof(AppSettings), file).Serialize(NewSettings());

                var xml = File.ReadAllText(file);
                Assert.Contains("<appSettings>", xml);
                Assert.Contains("<add key=\"app.started\" value=\"18.12.2026 10:30:15\" />", xml);
                Assert.Contains("<add key=\"ntrace.level\" value=\"Verbose\" />", xml);
                // Retries was never set, yet the file holds 0 for it rather than leaving the key
                // out.
                Assert.Contains("<add key=\"app.retries\" value=\"0\" />", xml);
                // yok is the value of NotSerialized, so its absence shows that properties marked
                // Serialize = false are skipped.
                Assert.DoesNotContain("yok", xml);
                var back = (AppSettings)new NAppConfigSettingSerializer(typeof(AppSettings), file).Deserialize();
                AssertRoundTrip(back);
                Assert.Null(back.NotSerialized);
            }

            // A file name without a folder is written in the current folder.
            var bare = "ayarlar-" + Guid.NewGuid().ToString("N") + ".config";
            try
            {
                new NAppConfigSettingSerializer(typeof(AppSettings), bare).Serialize(NewSettings());
                Assert.True(File.Exists(bare));
            }
            finally
            {
                File.Delete(bare);
            }
        }

        [Fact]
        public void AppConfigSerializerGivesDefaultsForEmptyAndMissingValues()
        {
            using (var folder = new TempFolder())
            {
                var file = folder.File("ayarlar.config",
                    "<appSettings><add key=\"ndocument.fileType\" value=\"pdf\" /><add key=\"ndocument.filemaxsize\" value=\"\" /></appSettings>");

                var settings = (NDocumentSettings)new NAppConfigSettingSerializer(typeof(NDocumentSettings), file).Deserialize();

                Assert.Equal("pdf", settings.FileType);
                // An empty value becomes the type's default, 0, not the value the settings class
                // starts with; compare the missing key below, which keeps 10.
                Assert.Equal(0, settings.FileMaxSize);

                // A missing key leaves the value the settings type starts with.
                file = folder.File("eksik.config", "<appSettings><add key=\"ndocument.fileType\" value=\"\" /></appSettings>");
                settings = (NDocumentSettings)new NAppConfigSettingSerializer(typeof(NDocumentSettings), file).Deserialize();
                Assert.Equal(string.Empty, settings.FileType);
                Assert.Equal(10, settings.FileMaxSize);
            }
        }

        [Fact]
        public void JsonSerializerWritesMetadataAndReadsBack()
        {
            var serializer = new NJsonSettingSerializer(typeof(AppSettings));

            serializer.Serialize(NewSettings());

            var json = JObject.Parse(serializer.JsonData);
            Assert.Equal("net.tcp://localhost:9000/sso", (string)json["SsoServiceAddr"]);
            var metadata = (JObject)json["Metadata"];
            // One entry per serialized property, inherited ones included; NotSerialized has none,
            // as the last assertion shows.
            Assert.Equal(24, metadata.Count);
            Assert.Equal("18.12.2026 10:30:15", (string)metadata["Started"]["Value"]);
            Assert.Equal("SSO Servis Adresi", (string)metadata["SsoServiceAddr"]["SettingAttribute"]["Description"]);
            Assert.True((bool)metadata["SsoServiceAddr"]["SettingAttribute"]["Readonly"]);
            // Enum values are stored as numbers in the metadata, so both sides are compared as
            // int.
            Assert.Equal((int)NSettingType.Password, (int)metadata["MailUserPass"]["SettingAttribute"]["Type"]);
            // The type is stored by its full name, so only the start is compared and the assembly
            // details after it are ignored.
            Assert.StartsWith("System.Nullable`1[[System.Int32", (string)metadata["Retries"]["PropertyType"]);
            Assert.Null(metadata["NotSerialized"]);

            // A fresh serializer given only the JSON text must rebuild the object, so nothing
            // carries over from the first instance.
            AssertRoundTrip((AppSettings)new NJsonSettingSerializer(typeof(AppSettings)) { JsonData = serializer.JsonData }.Deserialize());
        }

        [Fact]
        public void SettingsTypeMustDeriveFromSettingsBase()
        {
            var error = Assert.Throws<Exception>(() => new NJsonSettingSerializer(typeof(string)));
            // The message names the type that was passed in, and the test pins that exact text.
            Assert.Equal("Settings type must inherit from 'System.String'", error.Message);
        }

        [Fact]
        public void RegistrySerializerWritesUnderItsKey()
        {
            // A unique name per run keeps runs apart; writing under HKLM needs rights to create
            // keys there.
            var root = @"Software\DorlevelTests" + Guid.NewGuid().ToString("N");
            // The root has to exist beforehand, because the serializer refuses to work without it
            // (see RegistrySerializerNeedsItsRootKey); it creates only the Uygulama subkey itself.
            Registry.LocalMachine.CreateSubKey(root).Close();
            try
            {
                new NRegistrySettingsSerializer(typeof(AppSettings), root, "Uygulama").Serialize(NewSettings());

                using (var key = Registry.LocalMachine.OpenSubKey(root + @"\Uygulama"))
                {
                    Assert.Equal("net.tcp://localhost:9000/sso", key.GetValue("SsoServiceAddr"));
                    // Inherited properties are stored under their property names, attributed ones
                    // under their SerializeName, and dates as text.
                    Assert.Equal("18.12.2026 10:30:15", key.GetValue("app.started"));
                }
                AssertRoundTrip((AppSettings)new NRegistrySettingsSerializer(typeof(AppSettings), root, "Uygulama").Deserialize());

                // Reading settings that were never written finds nothing and creates no key.
                Assert.Null(new NRegistrySettingsSerializer(typeof(AppSettings), root, "Yok").Deserialize());
                Assert.Null(Registry.LocalMachine.OpenSubKey(root + @"\Yok"));
            }
            finally
            {
                Registry.LocalMachine.DeleteSubKeyTree(root);
            }
        }

        [Fact]
        public void RegistrySerializerNeedsItsRootKey()
        {
            var serializer = new NRegistrySettingsSerializer(typeof(NTraceSettings), @"Software\DorlevelTestsYok", "Uygulama");

            Assert.Equal(@"Could not find 'Software\DorlevelTestsYok' registry key under HKLM",
                Assert.Throws<Exception>(() => serializer.Serialize(new NTraceSettings())).Message);
            Assert.Equal(@"Could not find 'Software\DorlevelTestsYok' registry key under HKLM",
                Assert.Throws<Exception>(() => serializer.Deserialize()).Message);
        }
    }
}
