/*
 * Describes one application's licence and configuration for two serializers. The data contract
 * carries only the members marked DataMember. XmlSerializer writes AppId, AppName and Schema as
 * attributes, skips the XmlIgnore members, and writes IsConfigured, ProductCategory and
 * UserConsumeFromMain as elements. ConnectionString is read-only and derived from AppSettings, and
 * AppSettings travels in neither format.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using Dorlevel.Framework.SsoService.SsoContracts.Enums;

namespace Dorlevel.Framework.SsoService.SsoContracts.DTO
{
    [DataContract()]
    [Serializable()]
    public class LicencedAppDTO
    {
        [DataMember()]
        [XmlAttribute("AppId")]
        public int AppId { get; set; }

        [DataMember()]
        [XmlIgnore()]
        public int? SubAppId { get; set; }

        [DataMember()]
        [XmlIgnore()]
        public int MaxUserCount { get; set; }
        
        [DataMember()]
        [XmlAttribute("AppName")]
        public string AppName { get; set; }

        /// <summary>
        /// Looks up the key "ConnectionString" in AppSettings and returns its value as a string. It
        /// returns null when AppSettings is null, when the key is absent, or when the stored value
        /// is null. For example, a stored value of 42 gives "42". It has no setter and no
        /// DataMember, so neither serializer sends it.
        /// </summary>
        public string ConnectionString
        {
            get
            {
                if (this.AppSettings != null)
                {
                    if (!this.AppSettings.ContainsKey("ConnectionString"))
                        return null;

                    if (this.AppSettings["ConnectionString"] != null)
                        return this.AppSettings["ConnectionString"].ToString();
                    else
                        return null;
                }
                else
                    return null;
            }
        }

        [DataMember()]
        [XmlIgnore()]
        public AppType ApplicationType { get; set; }

        [DataMember()]
        [XmlIgnore()]
        public LicenceType LicenceType { get; set; }

        [DataMember()]
        [XmlIgnore()]
        public bool IsLicenced { get; set; }

        [DataMember()]
        [XmlIgnore()]
        public string SsoAppType { get; set; }

        [DataMember()]
        [XmlAttribute("Schema")]
        public string Schema { get; set; }

        [DataMember()]
        [XmlIgnore()]
        public bool NeedsDetailedInfoForUserCreation { get; set; }

        [DataMember()]
        [XmlIgnore()]
        public int ProductId { get; set; }

        [DataMember()]
        [XmlIgnore()]
        public int SubProductId { get; set; }

        [DataMember()]
        [XmlIgnore()]
        public string RegistryKey { get; set; }

        [DataMember()]
        [XmlIgnore()]
        public int VtGuvenlikIndex { get; set; }

        /// <summary>
        /// Settings bag read by ConnectionString. It has no DataMember and is marked XmlIgnore, so
        /// it stays local to the object.
        /// </summary>
        [XmlIgnore()]
        public Dictionary<string, object> AppSettings { get; set; }

        [DataMember()]
        [XmlIgnore()]
        public string DbType { get; set; }

        [DataMember()]
        public bool IsConfigured { get; set; }

        [DataMember()]
        [XmlIgnore()]
        public bool TraceLoggedInUsers { get; set; }

        /// <summary>
        /// DisplayOrder likewise has no DataMember and is XmlIgnore, so neither format carries it.
        /// </summary>
        [XmlIgnore()]
        public int DisplayOrder { get; set; }

        [DataMember()]
        public ProductCategory ProductCategory { get; set; }

        [DataMember()]
        public bool UserConsumeFromMain { get; set; }
    }

}
