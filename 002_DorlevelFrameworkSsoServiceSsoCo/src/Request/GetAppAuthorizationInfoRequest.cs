/*
 * Request pairing an application id with a user id to look up authorization info.
 */
using System.Runtime.Serialization;

namespace Dorlevel.Framework.SsoService.SsoContracts.Request
{
    [DataContract]
    public class GetAppAuthorizationInfoRequest
    {
        [DataMember]
        public int AppId { get; set; }

        [DataMember]
        public int UserId { get; set; }
    }
}
