/*
 * Request pairing a product key string with an integer Version for a product key lookup.
 */
using System.Runtime.Serialization;

namespace Dorlevel.Framework.SsoService.SsoContracts.Request
{
    [DataContract]
    public class GetProductKeyInformationRequest
    {
        [DataMember]
        public int Version { get; set; }
        [DataMember]
        public string ProductKey { get; set; }
    }
}
