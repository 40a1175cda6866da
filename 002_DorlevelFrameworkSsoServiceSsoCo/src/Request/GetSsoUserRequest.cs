/*
 * Names one SSO user by id, and an unset id travels as 0.
 */
using System.Runtime.Serialization;

namespace Dorlevel.Framework.SsoService.SsoContracts.Request
{
    [DataContract()]
    public class GetSsoUserRequest
    {
        [DataMember()]
        public int SsoUserId { get; set; }
    }
}
