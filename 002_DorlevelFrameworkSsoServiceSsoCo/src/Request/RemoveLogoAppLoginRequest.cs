/*
 * Request identifying a login by UId, an application by name rather than by id, and a Pid value.
 */
using System.Runtime.Serialization;

namespace Dorlevel.Framework.SsoService.SsoContracts.Request
{
    [DataContract]
    public class RemoveLogoAppLoginRequest
    {
        [DataMember]
        public string UId { get; set; }
        [DataMember]
        public string AppName { get; set; }
        [DataMember]
        public int Pid { get; set; }
    }
}
