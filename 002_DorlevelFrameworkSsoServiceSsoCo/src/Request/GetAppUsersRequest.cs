/*
 * Request naming one application by ApplicationId for a list of its users.
 */
using System.Runtime.Serialization;

namespace Dorlevel.Framework.SsoService.SsoContracts.Request
{
    [DataContract]
    public class GetAppUsersRequest
    {
        [DataMember]
        public int ApplicationId { get; set; }
    }
}
