/*
 * Request bundling a user group DTO and a licensed application DTO with company and branch
 * strings, plus a DbOperation value that names the database operation to apply.
 */
using Dorlevel.Framework.SsoService.SsoContracts.DTO;
using Dorlevel.Framework.SsoService.SsoContracts.Enums;
using System.Runtime.Serialization;

namespace Dorlevel.Framework.SsoService.SsoContracts.Request
{
    [DataContract]
    public class SaveUserGroupRequest
    {
        [DataMember]
        public UserGroupDTO UserGroupDTO { get; set; }

        [DataMember]
        public LicencedAppDTO LicencedAppDto { get; set; }

        [DataMember]
        public string Company { get; set; }

        [DataMember]
        public string Branch { get; set; }

        [DataMember]
        public DbOperation DbOperation { get; set; }
    }
}
