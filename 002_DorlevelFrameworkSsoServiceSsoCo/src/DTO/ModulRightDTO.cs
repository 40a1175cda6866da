using System.Xml.Serialization;
using System.Runtime.Serialization;

namespace Dorlevel.Framework.SsoService.SsoContracts.DTO
{
    /// <summary>
    /// SSO Modul yetki DTO
    /// </summary>
    [DataContract]
    public class ModulRightDTO : NRightDTO
    {
        /// <summary>
        /// Kullanici Id
        /// </summary>
        [DataMember]
        public int UserId { get; set; }

        /// <summary>
        /// Yetki Verilen Modül
        /// </summary>
        [DataMember]
        public int ModulNo { get; set; }

        /// <summary>
        /// Yetki verilen modül ad
        /// </summary>
        [DataMember]
        public string ModulName { get; set; }
    }
}
