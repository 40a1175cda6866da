/*
 * Carries a token string together with the caller's forwarded-for and remote host values and a
 * mobile flag. IsMobile defaults to false when the sender leaves it unset.
 */
using System.Runtime.Serialization;
using System.ServiceModel;
using Dorlevel.Framework.SsoService.SsoContracts.Enums;
using Dorlevel.Framework.SsoService.SsoContracts.DTO;

namespace Dorlevel.Framework.SsoService.SsoContracts.Request
{
    [DataContract()]
    public class GetTokenRequest
    {
        [DataMember()]
        public string TokenInfo { get; set; }

        [DataMember()]
        public string ForwardedFor { get; set; }

        [DataMember()]
        public string RemoteHost { get; set; }

        [DataMember()]
        public bool IsMobile { get; set; }

    }
}
