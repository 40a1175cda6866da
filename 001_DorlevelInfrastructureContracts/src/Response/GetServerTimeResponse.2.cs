using System.Runtime.Serialization;

namespace Dorlevel.Infrastructure.Contracts.Response
{
    [DataContract(Name = "getServerTimeResponse", Namespace = "http://schemas.example/License/Server")]
    public class GetServerTimeResponse : BaseResponse
    {
        [DataMember(Name = "serverTime")]
        public string ServerTime {get;set;}
    }
}
