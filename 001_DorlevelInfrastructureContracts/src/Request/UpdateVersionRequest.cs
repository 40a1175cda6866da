/*
 * Declares the updateVersionRequest contract, which adds one license string to the members
 * inherited from SecureRequest.
 */
using System.Runtime.Serialization;

namespace Dorlevel.Infrastructure.Contracts.Request
{
    [DataContract(Name = "updateVersionRequest", Namespace = "http://www.vendor.example/License/Server")]
    public class UpdateVersionRequest : SecureRequest
    {
        [DataMember(Name = "license")]
        public string License { get; set; }
    }
}
