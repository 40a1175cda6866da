/*
 * Carries groups of service settings in one data contract and loads application settings from the
 * SSO service. SettingsClient ties the inherited client base to the SsoServiceAddr key and offers
 * a blocking call and a callback call. SettingsProxy<T> loads once in Configure and then refreshes
 * on a timer. Both paths end in UpdateAppSettings, which swaps the cached values under a lock.
 */
using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using Dorlevel.Framework.Settings;
using Dorlevel.Framework.SsoService.SsoContracts.DTO;
using Dorlevel.Framework.SsoService.SsoContracts.Interfaces;
using Dorlevel.Framework.Service.Client;

namespace Dorlevel.Framework.SsoService.SsoContracts.Settings
{
    /// <summary>
    /// Only these five fields are data members. The setting classes below carry no DataContract, so
    /// their public fields and properties serialize by default.
    /// </summary>
    [DataContract]
    public class ServiceSettings
    {
        [DataMember]
        public LicenceSettings LicenceSettings;
        [DataMember]
        public PasswordSettings PasswordSettings;
        [DataMember]
        public ActiveDirectorySettings ActiveDirectorySettings;
        [DataMember]
        public ProxySettings ProxySettings;
        [DataMember]
        public AdminSettings AdminSettings;
    }

    public class LicenceSettings
    {
        [XmlIgnore]
        public bool IsEnterprise;
        public bool LicenseManagerInitialized { get; set; }
        public System.Collections.Generic.List<LicencedAppDTO> Apps { get; set; }
        [XmlIgnore]
        public bool HasTimeError { get; set; }
        [XmlIgnore]
        public bool HasMachineError { get; set; }
        [XmlIgnore]
        public string LicenceError { get; set; }
    }

    public class PasswordSettings
    {
        public int MinLength { get; set; }
        public int RepeatInterval { get; set; }
        public bool SpecialCharacters { get; set; }
        public bool CaseSensitive { get; set; }
    }

    public class ActiveDirectorySettings
    {
        public string DomainName { get; set; }
        public string Username { get; set; }
        public string Password { get; set; }
        public string OrganizationalUnit { get; set; }
        public string Group { get; set; }
    }

    public class SsoSettings
    {
        public int LogoutTime { get; set; }
        public string StsUrl { get; set; }
        public string NtfAddress { get; set; }
        public string CometUrl { get; set; }
    }

    public class ProxySettings
    {
        public bool UseDefaultProxy { get; set; }
        public string ProxyAddress { get; set; }
        public string Username { get; set; }
        public string Password { get; set; }
    }

    public class AdminSettings
    {
        public string Username { get; set; }
        public string Password { get; set; }
    }

    public class SettingsClient : NWcfClientConnectBase<ISsoServiceImpl, SettingsClient>
    {
        private const string SSOServiceAddrKey = "SsoServiceAddr";

        protected override string GetClientConnAddrKey()
        {
            return SSOServiceAddrKey;
        }
        protected override string Msg_EndPointNotFoundException()
        {

            return string.Format("'{0}' anahtarlı SSO servisi bağlantı noktası bilgisi konfigurasyon dosyasında bulunamadı.", SSOServiceAddrKey);
        }
        protected override string Msg_ServiceClosing() { return "SSO servis bağlantısı kapatılıyor..."; }
        protected override string Msg_ServiceClosed() { return "SSO servis bağlantısı kapatıldı."; }
        protected override string Msg_ServiceFaulted() { return "SSO servis bağlantısında hata.."; }

        /// <summary>
        /// The return value is whatever the call lambda has set by the time AsyncCall returns, so
        /// read the result through callback. The error handler is empty, so callback never runs on
        /// failure.
        /// </summary>
        public SsoContracts.Response.GetAppSettingsResponse GetAppSettingsAsync(int appId, int? subAppId, string key, Action<SsoContracts.Response.GetAppSettingsResponse> callback)
        {
            SsoContracts.Response.GetAppSettingsResponse response = null;
            AsyncCall(proxy => { response = proxy.GetAppSettings(new SsoContracts.Request.GetAppSettingsRequest { AppId = appId, SubAppId = subAppId, SettingsKey = key }); if (callback != null)callback(response); }, error => { }, Disconnect);
            return response;
        }

        /// <summary>
        /// On error, a response with ResultCodes.Error and the exception message is returned
        /// instead, and UpdateAppSettings turns that into a thrown exception.
        /// </summary>
        public SsoContracts.Response.GetAppSettingsResponse GetAppSettings(int appId, int? subAppId, string key)
        {
            SsoContracts.Response.GetAppSettingsResponse response = null;
            Call(proxy => { response = proxy.GetAppSettings(new SsoContracts.Request.GetAppSettingsRequest { AppId = appId, SubAppId = subAppId, SettingsKey = key }); }, error => { response = new SsoContracts.Response.GetAppSettingsResponse {  ResultCode = SsoContracts.Enums.ResultCodes.Error, ResultMessage = error.Message }; });
            return response;
        }
    }

    /// <summary>
    /// Each T gets its own static fields, so different settings types configure and refresh
    /// separately while sharing SettingsClient.Instance().
    /// </summary>
    public static class SettingsProxy<T> where T : NSettingsBase
    {
        private static string _endPointAddress;
        private static int _appId;
        private static int? _subAppId;

        public static T Settings { get; private set; }
        public static GlobalSettingsDTO GlobalSettings { get; private set; }
        public static bool IsConfigured { get; private set; }

        private static System.Threading.Timer _timer;
        private static readonly object _updateLock = new object();

        /// <summary>
        /// Later calls return early, even with other arguments. IsConfigured is set only after the
        /// first synchronous load, so if that load throws, Configure can be retried and Settings
        /// keeps the default T.
        /// </summary>
        public static void Configure(string endPointAddress, int appId, int? subAppId = null, int refreshInterval = 2)
        {
            if (IsConfigured)
                return;

            _endPointAddress = endPointAddress;
            _appId = appId;
            _subAppId = subAppId;
            GlobalSettings = new GlobalSettingsDTO();
            Settings = (T)Activator.CreateInstance(typeof(T));

            SettingsClient.Instance().Connect(_endPointAddress);
            GetMySettings();

            IsConfigured = true;

            // Due time 0 starts an async refresh at once. The period is in minutes, so the default
            // 2 gives 120000 ms. checked throws OverflowException above 35791 minutes, which
            // leaves IsConfigured true with no timer, and 0 makes the timer fire only once.
            _timer = new System.Threading.Timer(RefreshAppSettings, null, 0, checked(refreshInterval * 1000 * 60));
        }

        /// <summary>
        /// Leaves IsConfigured true, so a later Configure returns early and never restarts the
        /// timer.
        /// </summary>
        public static void StopTimer()
        {
            if (_timer == null || !IsConfigured)
                return;
            _timer.Dispose();
            _timer = null;
        }

        /// <summary>
        /// Direct blocking fetch that does not update the cached Settings or GlobalSettings.
        /// </summary>
        public static Response.GetAppSettingsResponse GetAppSettings(int appId, int? subAppId, string key)
        {
            return SettingsClient.Instance().GetAppSettings(appId, subAppId, key);
        }

        /// <summary>
        /// Runs on a thread-pool thread and uses the same empty key as GetMySettings.
        /// </summary>
        private static void RefreshAppSettings(Object o)
        {
            SettingsClient.Instance().GetAppSettingsAsync(_appId, _subAppId, string.Empty, RefreshAppSettingsCompleted);
        }

        private static void RefreshAppSettingsCompleted(SsoContracts.Response.GetAppSettingsResponse response)
        {
            UpdateAppSettings(response);
        }

        private static void GetMySettings()
        {
            UpdateAppSettings(SettingsClient.Instance().GetAppSettings(_appId, _subAppId, string.Empty));
        }

        /// <summary>
        /// Global and app settings are swapped in separate lock sections. A reader may see the new
        /// GlobalSettings with the old T, and a failed JSON deserialization keeps the new
        /// GlobalSettings.
        /// </summary>
        private static void UpdateAppSettings(SsoContracts.Response.GetAppSettingsResponse response)
        {
            // A failed call changes no settings
            if (response.ResultCode != SsoContracts.Enums.ResultCodes.Success) throw new Exception(response.ResultMessage);
            // Global
            lock (_updateLock)           GlobalSettings = response.GlobalSettings;
            // My
            NSettingsBase settings = new NJsonSettingSerializer(typeof(T) ) { JsonData = response.AppSettingsDTO.Settings }.Deserialize();
            // Readers holding the previous T keep it unchanged; the cast throws if another type
            // comes back.
            lock (_updateLock) Settings = (T)settings;
        }
    }
}
