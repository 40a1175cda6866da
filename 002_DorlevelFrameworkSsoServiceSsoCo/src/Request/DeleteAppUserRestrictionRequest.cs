/*
 * Request identifying one restriction by RestrictId within the application given by ApplicationId.
 */
using System.Runtime.Serialization;

namespace Dorlevel.Framework.SsoService.SsoContracts.Request
{
    [DataContract]
    public class DeleteAppUserRestrictionRequest
    {
        [DataMember]
        public int ApplicationId { get; set; }

        [DataMember]
        public int RestrictId { get; set; }
    }
}
