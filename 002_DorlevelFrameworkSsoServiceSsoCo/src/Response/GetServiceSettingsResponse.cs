/*
 * Response returning a ServiceSettings object, declared as a public field but still serialized as
 * a data member, together with a language id.
 */
using Dorlevel.Framework.SsoService.SsoContracts.Settings;
using System.Runtime.Serialization;

namespace Dorlevel.Framework.SsoService.SsoContracts.Response
{
    [DataContract]
    public class GetServiceSettingsResponse : BaseResponse
    {
        [DataMember]
        public ServiceSettings ServiceSettings;

        [DataMember]
        public int LanguageId { get; set; }
    }
}
