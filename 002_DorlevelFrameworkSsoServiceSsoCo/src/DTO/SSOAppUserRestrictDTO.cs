/*
 * Groups an application's user restrictions: the app id and name, a nullable usage type that can
 * be left unset, and a list of UserRestrictDTO rows with the details.
 */
using System.Xml.Serialization;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Dorlevel.Framework.SsoService.SsoContracts.DTO
{   
    /// <summary>
    /// client diger uygulamalar tarafindan kullanilir.
    /// </summary>
    [DataContract]
    public class SSOAppUserRestrictDTO
    {
        [DataMember]
        public int Id { get; set; }

        [DataMember]
        public int AppId { get; set; }
        [DataMember]
        public string AppName { get; set; }

        [DataMember]
        public int? UsageType { get; set; }
       
        [DataMember]
        public List<UserRestrictDTO> UserRestrictDetails { get; set; }
    }
}
