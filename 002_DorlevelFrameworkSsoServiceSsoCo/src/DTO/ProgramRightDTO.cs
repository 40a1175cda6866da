using System.Xml.Serialization;
using System.Runtime.Serialization;

namespace Dorlevel.Framework.SsoService.SsoContracts.DTO
{
    /// <summary>
    /// SSO Program yetki DTO
    /// </summary>
    [DataContract]
    public class ProgramRightDTO : NRightDTO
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
        /// Yetki Verilen Program
        /// </summary>
        [DataMember]
        public int ProgNo { get; set; }

        /// <summary>
        /// Yetki verilen Program ad
        /// </summary>
        [DataMember]
        public string ProgName { get; set; }
    }
}
