/*
 * Response wrapping a CustomerLicenses entity from the infrastructure contracts namespace rather
 * than an SSO DTO.
 */
using System.Runtime.Serialization;
using Dorlevel.Infrastructure.Contracts.Entity;

namespace Dorlevel.Framework.SsoService.SsoContracts.Response
{
    [DataContract]
    public class GetCustomerLicensesResponse : BaseResponse
    {
        [DataMember]
        public CustomerLicenses CustomerLicenses { get; set; }
    }
}
