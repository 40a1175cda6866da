using System.Xml.Serialization;
using System.Runtime.Serialization;

namespace Dorlevel.Framework.SsoService.SsoContracts.DTO
{
    /// <summary>
    /// Uygulama tarafından client'ın applayabileceği değerlerin taşındığı dto
    /// </summary>
    [DataContract]
    public class SsoAppDTO
    {
        /// <summary>
        /// liste dolumunda kullaniliyor
        /// </summary>
        [DataMember]
        public int? AppId { get; set; }
        /// <summary>
        /// liste dolumunda kullaniliyor
        /// </summary>
        [DataMember]
        public int? SubAppId { get; set; }
    }
}
