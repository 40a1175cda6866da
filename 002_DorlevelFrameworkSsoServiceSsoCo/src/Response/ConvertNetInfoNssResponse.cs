/*
 * Response returning a single customer code string in addition to the inherited result fields.
 */
using System.Runtime.Serialization;
using Dorlevel.Framework.SsoService.SsoContracts.DTO;

namespace Dorlevel.Framework.SsoService.SsoContracts.Response
{
    [DataContract]
    public class ConvertNetInfoNssResponse : BaseResponse
    {
        [DataMember]
        public string CustomerCode { get; set; }
    }
}
