/*
 * Request whose AppId and UsageType are nullable ints, so either can be sent without a value.
 */
using System.Runtime.Serialization;

namespace Dorlevel.Framework.SsoService.SsoContracts.Request
{
    [DataContract]
    public class GetAppUserRestrictRequest
    {
        [DataMember]
        public int? AppId { get; set; }

        [DataMember]
        public int? UsageType { get; set; }
    }
}
