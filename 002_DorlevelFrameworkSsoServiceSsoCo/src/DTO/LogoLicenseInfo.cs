/*
 * Maps a license XML file for XmlSerializer: the root element is LicenseInfo with an empty
 * namespace, holding one Config with the customer number, itm entries and Plugin entries whose
 * fields are XML attributes; the DataContract attributes let the same objects also travel over a
 * service.
 */
using System.Xml.Serialization;
using System.Runtime.Serialization;

namespace Dorlevel.Framework.SsoService.SsoContracts.DTO
{    
    /// <summary>
    /// dorlevel lisans.xml okunmasını sağlar.
    /// </summary>
    [DataContract]
    [XmlRoot(Namespace = "", IsNullable = false, ElementName = "LicenseInfo")]
    public class LogoLicenseInfo
    {
        [DataMember]
        public Config Config { get; set; }
    }

    [DataContract]
    public class Config
    {
        /// <summary>
        /// XmlElement flattens the array into repeated itm elements directly inside Config, with no
        /// wrapping element around them.
        /// </summary>
        [DataMember]
        [XmlElement("itm")]
        public itm[] itm { get; set; }

        [DataMember]
        public Plugin[] Plugins { get; set; }

        [DataMember]
        public string CustomerNo { get; set; }
    }

    [DataContract]
    public class Plugin
    {
        [DataMember]
        [XmlAttribute]
        public string appname { get; set; }

        [DataMember]
        [XmlAttribute]
        public string file { get; set; }

        [DataMember]
        [XmlAttribute]
        public string hash { get; set; }

        [DataMember]
        [XmlAttribute]
        public string version { get; set; }

        [DataMember]
        [XmlAttribute]
        public int countType { get; set; }

        [DataMember]
        [XmlAttribute]
        public int value { get; set; }
    }
}
