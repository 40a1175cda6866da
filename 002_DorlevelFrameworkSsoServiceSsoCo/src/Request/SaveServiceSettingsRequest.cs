/*
 * Wraps one ServiceSettings object, reached through the Settings namespace alias, as the request's
 * only data member.
 */
using System.Runtime.Serialization;
using System.ServiceModel;
using Settings = Dorlevel.Framework.SsoService.SsoContracts.Settings;



namespace Dorlevel.Framework.SsoService.SsoContracts.Request
{
    [DataContract()]
    public class SaveServiceSettingsRequest
    {
        [DataMember()]
        public Settings.ServiceSettings ServiceSettings { get; set; }


    }
}
