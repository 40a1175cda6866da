/*
 * Request carrying an array of SSO user ids so that several users can be fetched in one call.
 */
using System.Runtime.Serialization;

namespace Dorlevel.Framework.SsoService.SsoContracts.Request
{
    [DataContract]
    public class GetSsoUsersRequest
    {
        [DataMember]
        public int[] SsoUserIds { get; set; }
    }
}
