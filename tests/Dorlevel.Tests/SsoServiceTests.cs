/*
 * Hosts the SSO and licence services on fixed loopback net.tcp ports once for the whole test
 * class, and gives the SSO host a folder of JSON settings: global.json written at start, plus
 * per-application files that the test class constructor writes before each test. The tests then
 * call those services through SettingsProxy, SettingsClient and a plain WCF channel, checking
 * configured and refreshed settings, an asynchronous callback, the error response when no service
 * listens, and a refused licence.
 */
using System;
using System.IO;
using System.Threading;
using Dorlevel.Framework.Diagnostics.Tracing;
using Dorlevel.Framework.Service.Client;
using Dorlevel.Framework.Settings;
using Dorlevel.Framework.SsoService.SsoContracts.DTO;
using Dorlevel.Framework.SsoService.SsoContracts.Enums;
using Dorlevel.Framework.SsoService.SsoContracts.Settings;
using Dorlevel.Infrastructure.Contracts.Request;
using Dorlevel.Infrastructure.Contracts.ServiceInterfaces;
using Dorlevel.ServiceStandIns;
using Newtonsoft.Json;
using Xunit;

namespace Dorlevel.Tests
{
    /// <summary>
    /// The SSO and licence server stand-ins, hosted on loopback for the tests of one class, with the
    /// settings files that the SSO stand-in reads.
    /// </summary>
    public sealed class StandInsFixture : IDisposable
    {
        public const string SsoAddress = "net.tcp://localhost:47811/SsoService";
        public const string LicenseAddress = "net.tcp://localhost:47812/LicenseService";

        private readonly SsoServiceHost _sso = new SsoServiceHost();
        private readonly LicenseServerHost _license = new LicenseServerHost();

        public StandInsFixture()
        {
            // The SSO host reads its settings files from here; Dispose deletes the folder with its
            // contents.
            SettingsFolder = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "sso-settings");
            Directory.CreateDirectory(SettingsFolder);
            // Written before either host starts; the address and SMTP host given here come back in
            // GlobalSettings in the first test.
            File.WriteAllText(Path.Combine(SettingsFolder, "global.json"),
                JsonConvert.SerializeObject(new GlobalSettingsDTO { SsoServiceAddr = SsoAddress, MailSettings = new MailSettingsDTO { MailSmtpAddr = "smtp.yerel" } }));
            _sso.StartInConsole();
            _license.StartInConsole();
        }

        public string SettingsFolder { get; private set; }

        public void WriteAppSettings(string name, TestAppSettings settings)
        {
            var serializer = new NJsonSettingSerializer(typeof(TestAppSettings));
            serializer.Serialize(settings);
            // The file is named after the application, as 5 or 5_2 in the tests, and holds the
            // serializer's JSON including its metadata.
            File.WriteAllText(Path.Combine(SettingsFolder, name + ".json"), serializer.JsonData);
        }

        public void Dispose()
        {
            _sso.StopInConsole();
            _license.StopInConsole();
            Directory.Delete(SettingsFolder, true);
        }
    }

    public class TestAppSettings : NSettingsBase
    {
        [NSetting(SerializeName = "test.title")]
        public string Title { get; set; }

        [NSetting(SerializeName = "test.pagesize")]
        public int PageSize { get; set; }
    }

    public class SsoServiceTests : IClassFixture<StandInsFixture>
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so these files are rewritten before every
        /// test while the hosts keep running.
        /// </summary>
        public SsoServiceTests(StandInsFixture standIns)
        {
            standIns.WriteAppSettings("5", new TestAppSettings { Title = "Beşinci", PageSize = 50 });
            // 5_2 holds the settings of sub-application 2 of application 5, which
            // GetAppSettings(5, 2, ...) returns below.
            standIns.WriteAppSettings("5_2", new TestAppSettings { Title = "Alt uygulama", PageSize = 20 });
        }

        [Fact]
        public void SettingsProxyReadsApplicationAndGlobalSettings()
        {
            // SettingsClient's own "SsoServiceAddr" key names a port where nothing listens: the
            // proxy must connect to the address it is given.
            SettingsProxy<TestAppSettings>.Configure(StandInsFixture.SsoAddress, 5);
            // Kept to notice when the timer's refresh replaces the Settings object.
            var configured = SettingsProxy<TestAppSettings>.Settings;

            Assert.True(SettingsProxy<TestAppSettings>.IsConfigured);
            Assert.Equal("Beşinci", SettingsProxy<TestAppSettings>.Settings.Title);
            Assert.Equal(50, SettingsProxy<TestAppSettings>.Settings.PageSize);
            Assert.Equal(StandInsFixture.SsoAddress, SettingsProxy<TestAppSettings>.GlobalSettings.SsoServiceAddr);
            Assert.Equal("smtp.yerel", SettingsProxy<TestAppSettings>.GlobalSettings.MailSettings.MailSmtpAddr);

            // Configure's timer refreshes at once, on the same channel; Mono hands the replies of
            // overlapping calls on one net.tcp channel to the wrong callers, so that refresh ends first.
            SpinWait.SpinUntil(() => !ReferenceEquals(configured, SettingsProxy<TestAppSettings>.Settings), TimeSpan.FromSeconds(10));
            // Stopped so no further refresh overlaps the direct call that follows.
            SettingsProxy<TestAppSettings>.StopTimer();
            var other = SettingsProxy<TestAppSettings>.GetAppSettings(5, 2, string.Empty);
            Assert.Equal(ResultCodes.Success, other.ResultCode);
            // The settings arrive as JSON text inside the DTO and are turned back into
            // TestAppSettings here.
            Assert.Equal("Alt uygulama", JsonConvert.DeserializeObject<TestAppSettings>(other.AppSettingsDTO.Settings).Title);

            // An application that the service does not know: Configure fails with the service's message.
            var error = Assert.Throws<Exception>(() => SettingsProxy<NTraceSettings>.Configure(StandInsFixture.SsoAddress, 99));
            Assert.Equal("'99' uygulaması bulunamadı.", error.Message);
            // SettingsProxy<NTraceSettings> is a separate closed generic type with its own state;
            // after the failure it holds global settings but is not configured.
            Assert.NotNull(SettingsProxy<NTraceSettings>.GlobalSettings);
            Assert.False(SettingsProxy<NTraceSettings>.IsConfigured);
        }

        [Fact]
        public void SettingsClientAsyncCallHandsTheResponseToTheCallback()
        {
            using (var client = new SettingsClient())
            using (var done = new ManualResetEvent(false))
            {
                client.Connect(StandInsFixture.SsoAddress);
                Dorlevel.Framework.SsoService.SsoContracts.Response.GetAppSettingsResponse received = null;

                client.GetAppSettingsAsync(5, 2, string.Empty, response => { received = response; done.Set(); });

                // Waits up to 30 seconds for the callback; received is read only after the event
                // is set.
                Assert.True(done.WaitOne(TimeSpan.FromSeconds(30)));
                Assert.Equal(ResultCodes.Success, received.ResultCode);
                // The response carries back the sub-application id that was asked for.
                Assert.Equal(2, received.AppSettingsDTO.SubAppId);
            }
        }

        [Fact]
        public void NoServiceGivesAnErrorResponse()
        {
            using (var client = new SettingsClient())
            {
                // Without Connect the client reads its "SsoServiceAddr" key, where nothing listens.
                var response = client.GetAppSettings(5, null, string.Empty);

                // A failed connection comes back as an error response instead of an exception.
                Assert.Equal(ResultCodes.Error, response.ResultCode);
                Assert.Equal("Error on connecting to service", response.ResultMessage);
                Assert.False(client.IsReady());
            }
        }

        [Fact]
        public void LicenceServerRefusesTheLicence()
        {
            var licenseService = NWcfClientUtils.GetChannel<ILicenseService>(StandInsFixture.LicenseAddress);

            var response = licenseService.GetLicense(new LicenseRequest { OrderNo = "SIPARIS-1" });

            // These ResultCodes come from the infrastructure contracts, not from the SSO contracts
            // used above.
            Assert.Equal(Dorlevel.Infrastructure.Contracts.Entity.ResultCodes.NO_VALID_LICENSE_FOR_PACKAGE, response.ResultCode);
            Assert.Equal("Genel hata (4012)", response.ResultMessage);
            Assert.Null(response.LicensePackage);
        }
    }
}
