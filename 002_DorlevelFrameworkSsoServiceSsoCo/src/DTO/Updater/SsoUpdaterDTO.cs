using System;
using System.Xml.Serialization;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Dorlevel.Framework.SsoService.SsoContracts.DTO.Updater
{
    #region updater modeller

    /// <summary>
    /// KnownType and XmlInclude list both subclasses; a new subclass must be added to both or
    /// DataContract and XML serialization fail on it.
    /// </summary>
    [DataContract]
    [KnownType(typeof(SsoIISApplicationDTO))]
    [KnownType(typeof(SsoWinServiceApplicationDTO))]
    [XmlInclude(typeof(SsoIISApplicationDTO))]
    [XmlInclude(typeof(SsoWinServiceApplicationDTO))]
    public abstract class SsoUpdaterApplicationDTO
    {
        #region helper
        /// <summary>
        /// uygulamanın mı yoksa sadece win servis mi olduğu bilgisi
        /// </summary>
        public Enums.SsoUpdaterAppType UpdaterAppType
        {
            // Any subclass that is not the IIS type is reported as WinServiceApp, including new
            // ones.
            get { return this is SsoIISApplicationDTO ? Enums.SsoUpdaterAppType.IISApp : Enums.SsoUpdaterAppType.WinServiceApp; }
        }

        #endregion

        #region updater tarafından doldurulan

        /// <summary>
        /// The updater fills this part; the UI part below is marked XmlIgnore and never reaches the
        /// XML file.
        /// </summary>
        [DataMember]
        /// <summary>
        /// updaterin üzerinde bulunduğu makina adi
        /// </summary>
        public string UpdaterId { get; set; }

        [DataMember]
        public int? AppId { get; set; }

        [DataMember]
        public int? SubAppId { get; set; }

        [DataMember]
        /// <summary>
        /// update edilecek bileşenin adı. app,sub güncelleyenler bu datayı doldururlar.
        /// </summary>
        public string AppName { get; set; }
        
        [DataMember]
        /// <summary>
        /// bileşenin ait olduğu kök dizin
        /// </summary>
        public string InstallLocation { get; set; }

        #endregion

        #region ui tarafından doldurulan

        /// <summary>
        /// XmlIgnore keeps runtime values out of the updater's XML file, while WCF still sends
        /// them.
        /// </summary>
        [DataMember]
        [XmlIgnore]
        /// <summary>
        /// bileşenin mevcut olduğu makinanın adi
        /// </summary>
        public string MachineName { get; set; }
        
        [DataMember]
        [XmlIgnore]
        /// <summary>
        /// bileşenin mevcut olduğu makinanın ip adresi
        /// </summary>
        public string MachineIpAddress { get; set; }
        
        /// <summary>
        /// Uri cannot be handled by XmlSerializer, so it is ignored there and written through
        /// AddressString.
        /// </summary>
        [DataMember]
        [XmlIgnore]
        /// <summary>
        /// varsa uygulamanın web adresi (windows uygulaması ise null dır)
        /// </summary>
        public Uri Address { get; set; }

        /// <summary>
        /// Only the XML serializer uses this; it has no DataMember, so WCF sends Address instead.
        /// </summary>
        [XmlElement("Address")]
        public string AddressString
        {
            // Null gives an empty string, so the element is always written.
            get { return Address == null ? string.Empty : Address.ToString(); }
            // Empty or null gives a null Address; any other text must be an absolute URI or the
            // Uri constructor throws during deserialization.
            set { Address = string.IsNullOrEmpty(value) ? null : new Uri(value); }
        }
        
        [DataMember]
        [XmlIgnore]
        /// <summary>
        /// bileşenin pid bilgisi
        /// </summary>
        public int Pid { get; set; }
        
        /// <summary>
        /// Virtual so a subclass can supply the value instead of storing it.
        /// </summary>
        [DataMember]
        [XmlIgnore]
        /// <summary>
        /// bileşenin ait olduğu ait olduğu proses adı
        /// </summary>
        public virtual string ProcessName { get; set; }
       
        /// <summary>
        /// Virtual, like ProcessName, so a subclass can override how state is reported.
        /// </summary>
        [DataMember]
        [XmlIgnore]
        /// <summary>
        /// bileşenin yaşam döngüsü hakkında bilgi
        /// </summary>
        public virtual Enums.SsoUpdaterAppState AppState { get; set; }

        
        [DataMember]
        [XmlIgnore]
        /// <summary>
        /// bileşenin ait olduğu prosesin CPU kullanımı
        /// </summary>
        public int CPUUsage { get; set; }

        [DataMember]
        [XmlIgnore]
        /// <summary>
        /// bileşenin ait olduğu prosesin memory kullanımı
        /// </summary>
        public int MemoryUsage { get; set; }

        
        /// <summary>
        /// Stored as a whole number, so fractions of a percent are lost.
        /// </summary>
        [DataMember]
        [XmlIgnore]
        /// <summary>
        /// bileşenin ait olduğu prosesin makinada kullandığı belleğin yüzde kaçı
        /// </summary>
        public int MemoryUsageRatio { get; set; }

        
        /// <summary>
        /// Null means the state has not been refreshed yet.
        /// </summary>
        [DataMember]
        [XmlIgnore]
        /// <summary>
        /// bileşenin yaşam döngüsü yandaki en son refresh edildi ilgi alanı
        /// </summary>
        public DateTime? LastRefreshDate { get; set; }

        #endregion
    }

    
    /// <summary>
    /// One updater and the applications it handles; the list holds either subclass.
    /// </summary>
    [DataContract]
    public class SsoUpdaterDTO
    {       
        [DataMember]
        public string UpdaterAddress { get; set; }
        
        /// <summary>
        /// Elements are typed by the abstract base, which is why the KnownType list matters.
        /// </summary>
        [DataMember]
        public List<SsoUpdaterApplicationDTO> UpdaterApplications { get; set; }

        [DataMember]
        public string UpdaterId { get; set; }
    }
    
    [DataContract]
    public class SsoIISApplicationDTO: SsoUpdaterApplicationDTO
    {
        [DataMember]
        public string AppPoolName { get; set; }

        /// <summary>
        /// Version is ignored by the XML serializer, so it only travels over WCF.
        /// </summary>
        [DataMember]
        [XmlIgnore]
        public Version IISVersion { get; set; }
    }

    [DataContract]
    public class SsoWinServiceApplicationDTO: SsoUpdaterApplicationDTO
    {
        /// <summary>
        /// ServiceName identifies the Windows service the updater acts on.
        /// </summary>
        [DataMember]
        public string ServiceName { get; set; }
    }

    #endregion
}
