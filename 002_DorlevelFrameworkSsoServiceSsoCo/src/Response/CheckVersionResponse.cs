/*
 * Response that carries a version string beside the inherited result fields.
 */
using System.Runtime.Serialization;

namespace Dorlevel.Framework.SsoService.SsoContracts.Response
{
    [DataContract]
    public class CheckVersionResponse : BaseResponse
    {
        [DataMember]
        public string Version { get; set; }

    }
}
