/*
 * Response returning an array of LicenseSummaryDTO entries on top of the BaseResponse members.
 */
using Dorlevel.Framework.SsoService.SsoContracts.DTO;
using System.Runtime.Serialization;

namespace Dorlevel.Framework.SsoService.SsoContracts.Response
{
    [DataContract]
    public class GetLicensesResponse : BaseResponse
    {
        [DataMember]
        public LicenseSummaryDTO[] LicenseSummaries { get; set; }
    }
}
