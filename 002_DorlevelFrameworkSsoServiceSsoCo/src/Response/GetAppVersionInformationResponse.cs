/*
 * Response extending BaseResponse with an original and a new version, both carried as 64-bit
 * longs.
 */
using Dorlevel.Framework.SsoService.SsoContracts.DTO;
using System.Runtime.Serialization;

namespace Dorlevel.Framework.SsoService.SsoContracts.Response
{
    [DataContract]
    public class GetAppVersionInformationResponse:BaseResponse
    {
        [DataMember]
        public long OrgVersion { get; set; }
        [DataMember]
        public long NewVersion { get; set; }
    }
}
