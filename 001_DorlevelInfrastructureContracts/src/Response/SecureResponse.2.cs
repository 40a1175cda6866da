using System.Runtime.Serialization;

namespace Dorlevel.Infrastructure.Contracts.Response
{
    [DataContract(Name = "secureResponse", Namespace = "http://schemas.example/License/Server")]
    public class SecureResponse
    {
        [DataMember(Name = "clientTime")]
        public string ClientTime { get; set; }
    }
}
