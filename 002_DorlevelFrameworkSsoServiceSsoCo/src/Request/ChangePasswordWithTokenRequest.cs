/*
 * Request pairing a token with the new password; this type does not validate either value.
 */
using System.Runtime.Serialization;

namespace Dorlevel.Framework.SsoService.SsoContracts.Request
{
    [DataContract]
    public class ChangePasswordWithTokenRequest
    {
        [DataMember]
        public string Token { get; set; }

        [DataMember]
        public string NewPassword { get; set; }
    }
}
