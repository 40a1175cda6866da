/*
 * Carries the contract expiry date as a string; without a DataMember name, it is serialized under
 * the property name ContractExpireDate.
 */
namespace Dorlevel.Infrastructure.Contracts.Response
{
    using System.Runtime.Serialization;

    [DataContract(Name = "getContractExpireDateResp", Namespace = LicenseConstants.DorlevelServerNamespace)]
    public class GetContractExpireDateResponse : BaseResponse
    {
        [DataMember]
        public string ContractExpireDate { get; set; }
    }
}
