/*
 * Pairs an SSO user record with a KullanpDTO so both travel in one request, and either one can be
 * null.
 */
using System.Runtime.Serialization;
using System.ServiceModel;
using Dorlevel.Framework.SsoService.SsoContracts.DTO;



namespace Dorlevel.Framework.SsoService.SsoContracts.Request
{
    [DataContract()]
    public class SaveUserRequest
    {
        [DataMember()]
        public SsoUserDTO SsoUser { get; set; }
        [DataMember()]
        public KullanpDTO KullanpDTO { get; set; }

    }
}
