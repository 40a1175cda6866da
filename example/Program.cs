/*
 * A short caller of the library, as a program of this framework uses it: it reads its own
 * settings and the global settings from the SSO service through SettingsProxy, then asks the
 * licence server for a licence over the licence contract. The addresses come from App.config.
 */
using System;
using System.ServiceModel;
using Dorlevel.Framework.Service.Client;
using Dorlevel.Framework.Settings;
using Dorlevel.Framework.SsoService.SsoContracts.Settings;
using Dorlevel.Framework.Types;
using Dorlevel.Infrastructure.Contracts.Request;
using Dorlevel.Infrastructure.Contracts.ServiceInterfaces;

namespace Dorlevel.Example
{
    public class ExampleSettings : NSettingsBase
    {
        [NSetting(NSettingType.Default, Category = "Örnek", Description = "Uygulama başlığı", SerializeName = "example.title", DisplayName = "Başlık")]
        public string Title { get; set; }

        [NSetting(NSettingType.Default, Category = "Örnek", Description = "Sayfadaki kayıt sayısı", SerializeName = "example.pagesize", DisplayName = "Sayfa Boyutu", DefaultValue = "20")]
        public int PageSize { get; set; }
    }

    public static class Program
    {
        public static void Main()
        {
            SettingsProxy<ExampleSettings>.Configure(NAppSettings.ReadSetting("SsoServiceAddr"), NAppSettings.ReadSetting("AppId", 1));
            SettingsProxy<ExampleSettings>.StopTimer();
            var settings = SettingsProxy<ExampleSettings>.Settings;
            var global = SettingsProxy<ExampleSettings>.GlobalSettings;
            Console.WriteLine("Settings: Title = {0}, PageSize = {1}", settings.Title, settings.PageSize);
            Console.WriteLine("GlobalSettings: SsoServiceAddr = {0}, MailSmtpAddr = {1}", global.SsoServiceAddr, global.MailSettings.MailSmtpAddr);
            SettingsClient.Instance().Disconnect();

            var licenseService = NWcfClientUtils.GetChannel<ILicenseService>(NAppSettings.ReadSetting("LicenseServiceAddr"));
            var response = licenseService.GetLicense(new LicenseRequest { OrderNo = "ORNEK-1" });
            Console.WriteLine("License: {0} {1}", response.ResultCode, response.ResultMessage);
            ((ICommunicationObject)licenseService).Close();
        }
    }
}
