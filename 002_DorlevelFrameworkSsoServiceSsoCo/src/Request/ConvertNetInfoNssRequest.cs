/*
 * Request carrying NetInfoNss as a raw byte array, together with a partner code and a partner
 * password as strings.
 */
using System.Runtime.Serialization;

namespace Dorlevel.Framework.SsoService.SsoContracts.Request
{
    [DataContract]
    public class ConvertNetInfoNssRequest
    {
        [DataMember]
        public byte[] NetInfoNss { get; set; }

        [DataMember]
        public string PartnerCode { get; set; }

        [DataMember]
        public string PartnerPassword { get; set; }
    }
}
