using Dorlevel.Infrastructure.Contracts.Entity;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Dorlevel.Infrastructure.Contracts.Response
{
    [DataContract(Name = "orderResponse", Namespace = "http://schemas.example/License/Server")]
    public class OrderResponse : BaseResponse
    {
        [DataMember(Name = "orders")]
        public OrderInfo[] Orders { get; set; }
    }

}
