/*
 * Asks for the applications of one user, identified by its int UserId.
 */
using System.Runtime.Serialization;
using System.ServiceModel;

namespace Dorlevel.Framework.SsoService.SsoContracts.Request
{
    [DataContract()]
    public class GetUserApplicationsRequest
    {
        [DataMember()]
        public int UserId { get; set; }

    }

}
