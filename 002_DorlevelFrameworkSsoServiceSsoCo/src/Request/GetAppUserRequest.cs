/*
 * Request pairing an application id with an SSO user id to select one app user.
 */
using System.Runtime.Serialization;

namespace Dorlevel.Framework.SsoService.SsoContracts.Request
{
    [DataContract]
    public class GetAppUserRequest
    {
        [DataMember]
        public int ApplicationId { get; set; }

        [DataMember]
        public int SsoUserId { get; set; }
    }
}
