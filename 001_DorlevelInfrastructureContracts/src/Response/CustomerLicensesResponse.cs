/*
 * Response that carries a customer's licenses under the member name licenses, inside the
 * customerLicensesResponse contract, plus the BaseResponse members.
 */
namespace Dorlevel.Infrastructure.Contracts.Response
{
    using Dorlevel.Infrastructure.Contracts.Entity;
    using System.Runtime.Serialization;

    [DataContract(Name = "customerLicensesResponse", Namespace = LicenseConstants.DorlevelServerNamespace)]
    public class CustomerLicensesResponse : BaseResponse
    {
        [DataMember(Name = "licenses")]
        public CustomerLicenses Licenses { get; set; }
    }
}
