/*
 * Sends a single int array as the request's only data member, and that array can be null or empty.
 */
using System.Runtime.Serialization;
using System.ServiceModel;
using Dorlevel.Framework.SsoService.SsoContracts.DTO;



namespace Dorlevel.Framework.SsoService.SsoContracts.Request
{
    [DataContract()]
    public class GetAppUsersForRightsRequest
    {
        [DataMember()]
        public int[] DorlevelAdminInfo { get; set; }
    }
}
