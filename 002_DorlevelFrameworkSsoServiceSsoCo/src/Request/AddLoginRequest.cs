/*
 * Wraps one LoginDTO, exposed under the property name AddLoginDTO, as the request's only data
 * member.
 */
using System.Runtime.Serialization;
using System.ServiceModel;
using Dorlevel.Framework.SsoService.SsoContracts.DTO;

namespace Dorlevel.Framework.SsoService.SsoContracts.Request
{
    [DataContract()]
    public class AddLoginRequest
    {
        [DataMember()]
        public LoginDTO AddLoginDTO { get; set; }
    }

}
