/*
 * Asks by application id alone. AppId is a non-nullable int, so an unset value travels as 0.
 */
using System.Runtime.Serialization;
using System.ServiceModel;
using Dorlevel.Framework.SsoService.SsoContracts.DTO;



namespace Dorlevel.Framework.SsoService.SsoContracts.Request
{
    [DataContract()]
    public class GetAppLocalUsersRequest
    {
        [DataMember()]
        public int AppId { get; set; }
        
    }

}
