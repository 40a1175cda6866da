/*
 * Wraps a single KullanpDTO as the request's only data member, so the whole user record travels as
 * the request.
 */
using System.Runtime.Serialization;
using System.ServiceModel;
using Dorlevel.Framework.SsoService.SsoContracts.DTO;



namespace Dorlevel.Framework.SsoService.SsoContracts.Request
{
    [DataContract()]
    public class GetAppLocalUserRequest
    {
        [DataMember()]
        public KullanpDTO KullanpDTO { get; set; }
    }
}
