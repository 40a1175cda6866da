using System.Xml.Serialization;
using System.Runtime.Serialization;

namespace Dorlevel.Framework.SsoService.SsoContracts.DTO
{
    /// <summary>
    /// dataContract uygulamaların datacontract indisi tarafından okunmaktadır.
    /// </summary>
    [DataContract]
    public class SsoAppSettingsDTO
    {
        /// <summary>
        /// Id is a plain int, while AppId and SubAppId are nullable, so a setting may apply with no
        /// app or sub app.
        /// </summary>
        [DataMember]
        public int Id { get; set; }
        /// <summary>
        /// dataContract uygulamaların datacontract indisi tarafından okunmaktadır.
        /// </summary>
        [DataMember]
        public int? AppId { get; set; }
        /// <summary>
        /// dataContract uygulamaların datacontract indisi tarafından okunmaktadır.
        /// </summary>
        [DataMember]
        public int? SubAppId { get; set; }
        /// <summary>
        /// dataContract uygulamaların datacontract indisi tarafından okunmaktadır.
        /// </summary>
        [DataMember]
        public string Settings { get; set; }
    }
 }
