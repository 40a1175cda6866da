/*
 * Carries the fields for registering a login over a data contract: the UId, username and password,
 * application id, user SID and Pid. Every property is a DataMember, so all six travel.
 */
using System.Runtime.Serialization;

namespace Dorlevel.Framework.SsoService.SsoContracts.DTO
{
    [DataContract()]
    public class AddLoginDTO
    {
        [DataMember()]
        public string UId { get; set; }

        [DataMember()]
        public string Username { get; set; }

        [DataMember()]
        public string Password { get; set; }

        [DataMember()]
        public int AppId { get; set; }

        [DataMember()]
        public string UserSid { get; set; }

        [DataMember()]
        public int Pid { get; set; }
    }
}
