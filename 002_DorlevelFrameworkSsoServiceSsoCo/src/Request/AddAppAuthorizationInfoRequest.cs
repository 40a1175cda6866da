/*
 * Carries an application id and an array of KullanpDTO records as a serializable request, both
 * exposed as data members.
 */
using Dorlevel.Framework.SsoService.SsoContracts.DTO;
using System.Runtime.Serialization;

namespace Dorlevel.Framework.SsoService.SsoContracts.Request
{
    [DataContract]
    public class AddAppAuthorizationInfoRequest
    {
        [DataMember]
        public int AppId { get; set; }

        [DataMember]
        public KullanpDTO[] KullanpDtos { get; set; }
    }
}
