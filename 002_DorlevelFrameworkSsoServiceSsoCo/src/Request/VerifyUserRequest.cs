/*
 * Has the same three members as LoginToConsoleRequest, namely username, password and LoginType,
 * but is a separate data contract type.
 */
using System.Runtime.Serialization;
using System.ServiceModel;
using Dorlevel.Framework.SsoService.SsoContracts.Enums;
using Dorlevel.Framework.SsoService.SsoContracts.DTO;

namespace Dorlevel.Framework.SsoService.SsoContracts.Request
{
    [DataContract()]
    public class VerifyUserRequest
    {
        [DataMember()]
        public string Username { get; set; }

        [DataMember()]
        public string Password { get; set; }

        [DataMember()]
        public LoginType LoginType { get; set; }
    }
}
