using System.Runtime.Serialization;
using Dorlevel.Infrastructure.Contracts.Entity;
using Newtonsoft.Json;

namespace Dorlevel.Infrastructure.Contracts.Response
{
    [DataContract(Name = "customerLicensesResponse", Namespace = "http://schemas.example/License/Server")]
    public class CustomerLicensesResponse : BaseResponse
    {
        [DataMember(Name = "licenses")]
        public CustomerLicenses Licenses { get; set; }
    }
}
