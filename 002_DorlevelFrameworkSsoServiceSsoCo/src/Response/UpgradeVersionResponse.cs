/*
 * Response returning one LicenseSummaryDTO, whereas GetLicensesResponse returns an array of the
 * same type.
 */
using Dorlevel.Framework.SsoService.SsoContracts.DTO;
using Dorlevel.Framework.SsoService.SsoContracts.Enums;
using System.Runtime.Serialization;

namespace Dorlevel.Framework.SsoService.SsoContracts.Response
{
    [DataContract]
    public class UpgradeVersionResponse:BaseResponse
    {
        [DataMember]
        public LicenseSummaryDTO LicenseSummary { get; set; }
    }
}
