using System.Runtime.Serialization;

namespace Dorlevel.Infrastructure.Contracts.Response
{
    [DataContract(Name = "getContractExpireDateResp", Namespace = "http://schemas.example/License/Server")]
    public class GetContractExpireDateResponse : BaseResponse
    {
        [DataMember]
        public string ContractExpireDate { get; set; }
    }
}
