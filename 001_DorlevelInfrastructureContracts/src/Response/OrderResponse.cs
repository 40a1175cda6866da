/*
 * Returns an array of OrderInfo entries under the member name orders, plus the BaseResponse
 * members.
 */
namespace Dorlevel.Infrastructure.Contracts.Response
{
    using Dorlevel.Infrastructure.Contracts.Entity;
    using System.Runtime.Serialization;

    [DataContract(Name = "orderResponse", Namespace = LicenseConstants.DorlevelServerNamespace)]
    public class OrderResponse : BaseResponse
    {
        [DataMember(Name = "orders")]
        public OrderInfo[] Orders { get; set; }
    }
}
