/*
 * Sends a username, a password and a LoginType under a data contract. The enum value travels as a
 * data member, so both sides need the same LoginType definition.
 */
using System.Runtime.Serialization;
using System.ServiceModel;
using Dorlevel.Framework.SsoService.SsoContracts.Enums;
using Dorlevel.Framework.SsoService.SsoContracts.DTO;


namespace Dorlevel.Framework.SsoService.SsoContracts.Request
{
    [DataContract()]
    public class LoginToConsoleRequest
    {
        [DataMember()]
        public string Username { get; set; }

        [DataMember()]
        public string Password { get; set; }

        [DataMember()]
        public LoginType LoginType { get; set; }
    }
}
