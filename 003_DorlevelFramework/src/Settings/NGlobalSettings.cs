/*
 * Holds the framework-wide service addresses and e-mail options as plain get/set properties. Each
 * property carries an NSettingAttribute giving its setting type, category, labels and the key it
 * is stored under. NSettingsMetadata.LoadMetadata reads those attributes by reflection and indexes
 * each serialized property under its SerializeName, which the registry and JSON serializers then
 * use as value names. The class is abstract, so a serializer needs a concrete subclass as its
 * settings type, because the registry serializer creates its result with Activator.CreateInstance.
 * No setter validates or converts anything; only the attributes shape how values are stored and
 * shown.
 */
using Newtonsoft.Json;

namespace Dorlevel.Framework.Settings
{
    public abstract class NGlobalSettings : NSettingsBase
    {
        #region Değişkenler

        /// <summary>
        /// Backing fields for the service addresses stay null until a serializer or caller sets
        /// them, since no constructor or initializer assigns them.
        /// </summary>
        private string _ssoServiceAddr;
        private string _ssoLoginAddress;
        private string _ntfServiceAddr;
        private string _ntfCometServiceAddr;
        private string _ndfManagementServiceURL;
        private string _wfServiceAddr;
        private string _hdLogServiceAddr;
        private string _documentServiceAddr;
        private string _reportServiceAddr;

        /// <summary>
        /// Until they are set, the mail option fields hold the CLR defaults: null for strings,
        /// false for the flags, 0 for the port and the zero value of each enum.
        /// </summary>
        private Mail.Common.MailClientType _defaultMailClient;
        private string _mailSmtpAddr;
        private string _mailExchAddr;
        private Mail.Clients.ExchangeServerVersion _mailExchVer;
        private string _mailUserName;
        private string _mailUserPass;
        private int _mailServerPort;
        private bool _mailAllowNoSubject;
        private bool _mailAllowNoContent;
        private bool _mailExchSaveCopyForSent;
        private bool _mailSsl;
        private string _mailFrom;

        #endregion

        #region [Özellikler]
        #region Bağlantı ayarları

        /// <summary>
        /// Every address in this region is a Connection setting in category Genel marked Readonly,
        /// and its SerializeName repeats the property name, so the stored key matches the name used
        /// in code. Readonly is only attribute data; the setter still writes the field.
        /// </summary>
        [NSetting(NSettingType.Connection, Category = "Genel", Description = "SSO Servis Adresi",
            SerializeName = "SsoServiceAddr", DisplayName = "SSO Servis Adresi", Readonly = true)]
        public string SsoServiceAddr
        {
            get { return _ssoServiceAddr; }
            set { _ssoServiceAddr = value; }
        }

        [NSetting(NSettingType.Connection, Category = "Genel", Description = "SSO Oturum Açma Adresi",
            SerializeName = "SsoLoginAddress", DisplayName = "SSO Oturum Açma Adresi", Readonly = true)]
        public string SsoLoginAddress
        {
            get { return _ssoLoginAddress; }
            set { _ssoLoginAddress = value; }
        }

        [NSetting(NSettingType.Connection, Category = "Genel", Description = "NTF Servis Adresi",
            SerializeName = "NtfServiceAddr", DisplayName = "NTF Servis Adresi", Readonly = true)]
        public string NtfServiceAddr
        {
            get { return _ntfServiceAddr; }
            set { _ntfServiceAddr = value; }
        }

        [NSetting(NSettingType.Connection, Category = "Genel", Description = "NTF Comet Servis Adresi",
            SerializeName = "NtfCometServiceAddr", DisplayName = "NTF Comet Servis Adresi", Readonly = true)]
        public string NtfCometServiceAddr
        {
            get { return _ntfCometServiceAddr; }
            set { _ntfCometServiceAddr = value; }
        }

        /// <summary>
        /// Because SerializeName is given explicitly, renaming this property keeps the stored key
        /// NDFManagementServiceURL, while changing SerializeName would stop matching values already
        /// saved under the old key.
        /// </summary>
        [NSetting(NSettingType.Connection, Category = "Genel", Description = "NDF Management Servis Adresi",
            SerializeName = "NDFManagementServiceURL", DisplayName = "NDF Management Servis Adresi", Readonly = true)]
        public string NDFManagementServiceURL
        {
            get { return _ndfManagementServiceURL; }
            set { _ndfManagementServiceURL = value; }
        }

        [NSetting(NSettingType.Connection, Category = "Genel", Description = "NetFlow Servis Adresi",
            SerializeName = "WFServiceAddr", DisplayName = "NetFlow Servis Adresi", Readonly = true)]
        public string WFServiceAddr
        {
            get { return _wfServiceAddr; }
            set { _wfServiceAddr = value; }
        }

        [NSetting(NSettingType.Connection, Category = "Genel", Description = "Veri Loglama Servis Adresi",
    SerializeName = "HDLogServiceAddr", DisplayName = "Veri Loglama Servis Adresi", Readonly = true)]
        public string HDLogServiceAddr
        {
            get { return _hdLogServiceAddr; }
            set { _hdLogServiceAddr = value; }
        }

        [NSetting(NSettingType.Connection, Category = "Genel", Description = "Döküman Servis Adresi",
            SerializeName = "DocumentServiceAddr", DisplayName = "Döküman Servis Adresi", Readonly = true)]
        public string DocumentServiceAddr
        {
            get { return _documentServiceAddr; }
            set { _documentServiceAddr = value; }
        }

        [NSetting(NSettingType.Connection, Category = "Genel", Description = "Rapor Servis Adresi",
            SerializeName = "ReportServiceAddr", DisplayName = "Rapor Servis Adresi", Readonly = true)]
        public string ReportServiceAddr
        {
            get { return _reportServiceAddr; }
            set { _reportServiceAddr = value; }
        }

        #endregion

        #region E-Posta Ayarları
        /// <summary>
        /// A Default-type setting in category E-Posta; an instance where it was never set holds the
        /// enum's zero value, whichever member that is.
        /// </summary>
        [NSetting(NSettingType.Default, Category = "E-Posta", Description = "Varsayılan E-Posta istemcisi",
            SerializeName = "DefaultMailClient", DisplayName = "Varsayılan E-Posta İstemcisi")]
        public Mail.Common.MailClientType DefaultMailClient
        {
            get { return _defaultMailClient; }
            set { _defaultMailClient = value; }
        }
        #endregion

        #region SMTP E-Posta Ayarları
        /// <summary>
        /// Unlike the service addresses, the SMTP and Exchange addresses set no Readonly flag, so
        /// the attribute's default of false applies.
        /// </summary>
        [NSetting(NSettingType.Connection, Category = "E-Posta SMTP", Description = "SMTP Adresi",
            SerializeName = "MailSmtpAddr", DisplayName = "SMTP Adresi")]
        public string MailSmtpAddr
        {
            get { return _mailSmtpAddr; }
            set { _mailSmtpAddr = value; }
        }
        #endregion

        #region Exchange E-Posta Ayarları
        [NSetting(NSettingType.Connection, Category = "E-Posta Exchange", Description = "Exchange Servis Adresi",
            SerializeName = "MailExchAddr", DisplayName = "Exchange Servis Adresi")]
        public string MailExchAddr
        {
            get { return _mailExchAddr; }
            set { _mailExchAddr = value; }
        }

        /// <summary>
        /// Stored under the key MailExchVer; its enum type comes from Mail.Clients, whereas
        /// DefaultMailClient's type comes from Mail.Common.
        /// </summary>
        [NSetting(NSettingType.Default, Category = "E-Posta Exchange", Description = "Exchange Versiyonu",
            SerializeName = "MailExchVer", DisplayName = "Exchange Versiyonu")]
        public Mail.Clients.ExchangeServerVersion MailExchVer
        {
            get { return _mailExchVer; }
            set { _mailExchVer = value; }
        }

        /// <summary>
        /// User name and password are in the general E-Posta category rather than under SMTP or
        /// Exchange, so one pair is kept instead of one per server kind.
        /// </summary>
        [NSetting(NSettingType.Default, Category = "E-Posta", Description = "Kullanıcı Adı",
            SerializeName = "MailUserName", DisplayName = "Kullanıcı Adı")]
        public string MailUserName
        {
            get { return _mailUserName; }
            set { _mailUserName = value; }
        }

        /// <summary>
        /// NSettingType.Password sets this value apart from the Default ones in its attribute, but
        /// the property itself returns and stores the text unchanged.
        /// </summary>
        [NSetting(NSettingType.Password, Category = "E-Posta", Description = "Şifre",
            SerializeName = "MailUserPass", DisplayName = "Şifre")]
        public string MailUserPass
        {
            get { return _mailUserPass; }
            set { _mailUserPass = value; }
        }

        /// <summary>
        /// The attribute gives no port default beyond DefaultValue's empty string, so an instance
        /// where the port was never set reports 0.
        /// </summary>
        [NSetting(NSettingType.Default, Category = "E-Posta SMTP", Description = "Port Numarası",
            SerializeName = "MailServerPort", DisplayName = "Port Numarası")]
        public int MailServerPort
        {
            get { return _mailServerPort; }
            set { _mailServerPort = value; }
        }

        /// <summary>
        /// Both Allow flags read false on a fresh instance until a stored value or a caller sets
        /// them.
        /// </summary>
        [NSetting(NSettingType.Default, Category = "E-Posta", Description = "Konusuz Gönderime İzin Ver",
            SerializeName = "MailAllowNoSubject", DisplayName = "Konusuz Gönderime İzin Ver")]
        public bool MailAllowNoSubject
        {
            get { return _mailAllowNoSubject; }
            set { _mailAllowNoSubject = value; }
        }

        [NSetting(NSettingType.Default, Category = "E-Posta", Description = "İçeriksiz Gönderime İzin Ver",
            SerializeName = "MailAllowNoContent", DisplayName = "İçeriksiz Gönderime İzin Ver")]
        public bool MailAllowNoContent
        {
            get { return _mailAllowNoContent; }
            set { _mailAllowNoContent = value; }
        }

        /// <summary>
        /// DisplayName is a short label, while Description carries the full wording.
        /// </summary>
        [NSetting(NSettingType.Default, Category = "E-Posta Exchange", Description = "Gönderilen mesajların kopyasını sakla",
            SerializeName = "MailExchSaveCopyForSent", DisplayName = "Mesaj Sakla")]
        public bool MailExchSaveCopyForSent
        {
            get { return _mailExchSaveCopyForSent; }
            set { _mailExchSaveCopyForSent = value; }
        }

        /// <summary>
        /// The property is MailSsl but its key is UseSSL, so LoadMetadata indexes it under UseSSL
        /// and stored data uses that name.
        /// </summary>
        [NSetting(NSettingType.Default, Category = "E-Posta SMTP", Description = "SSL kullanımı",
            SerializeName = "UseSSL", DisplayName = "SSL Kullanımı")]
        public bool MailSsl
        {
            get { return _mailSsl; }
            set { _mailSsl = value; }
        }

        /// <summary>
        /// No SerializeName is given here, so LoadMetadata falls back to the property name and the
        /// value is kept under the key MailFrom.
        /// </summary>
        [NSetting(NSettingType.Default, Category = "E-Posta", Description = "Kimden Bilgisi",DisplayName = "Kimden Bilgisi")]
        public string MailFrom
        {
            get { return _mailFrom; }
            set { _mailFrom = value; }
        }
        #endregion
        #endregion
    }
}
