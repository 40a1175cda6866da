/*
 * Request holding a user id, user name, current password and new password; all four are serialized
 * as plain data members with no validation here.
 */
using System.Runtime.Serialization;

namespace Dorlevel.Framework.SsoService.SsoContracts.Request
{
    [DataContract]
    public class ChangeUserPasswordRequest
    {
        [DataMember]
        public int UserId { get; set; }

        [DataMember]
        public string Password { get; set; }

        [DataMember]
        public string Username { get; set; }

        [DataMember]
        public string NewPassword { get; set; }
    }
}
