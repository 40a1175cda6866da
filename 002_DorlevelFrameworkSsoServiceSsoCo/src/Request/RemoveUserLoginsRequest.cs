/*
 * Request naming, by user name, the user whose logins are to be removed.
 */
using System.Runtime.Serialization;

namespace Dorlevel.Framework.SsoService.SsoContracts.Request
{
    [DataContract]
    public class RemoveUserLoginsRequest
    {
        [DataMember]
        public string Username { get; set; }
    }
}
