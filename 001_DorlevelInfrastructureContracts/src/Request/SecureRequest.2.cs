using System.Runtime.Serialization;
using Dorlevel.Infrastructure.Contracts.Entity;

namespace Dorlevel.Infrastructure.Contracts.Request
{
    [DataContract]
    public class SecureRequest
    {
        [DataMember(Name = "clientTime")]
        public string ClientTime { get; set; }
        [DataMember(Name = "machine")]
        public ServerInfo Machine { get; set; }
    }
}
