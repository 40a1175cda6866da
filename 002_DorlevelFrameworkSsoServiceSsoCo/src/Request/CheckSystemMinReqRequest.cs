/*
 * Request carrying a ConfXml string alongside a product key; both are sent as plain serialized
 * strings.
 */
using System.Runtime.Serialization;

namespace Dorlevel.Framework.SsoService.SsoContracts.Request
{
    [DataContract]
    public class CheckSystemMinReqRequest
    {
        [DataMember]
        public string ConfXml { get; set; }

        [DataMember]
        public string ProductKey { get; set; }
    }
}
