/*
 * Links an array of KullanpDTO records to one SSO user id, and the array can hold any number of
 * records.
 */
using System.Runtime.Serialization;
using System.ServiceModel;
using Dorlevel.Framework.SsoService.SsoContracts.DTO;



namespace Dorlevel.Framework.SsoService.SsoContracts.Request
{
    [DataContract()]
    public class MapUserRequest
    {
        [DataMember()]
        public KullanpDTO[] KullanpDtos { get; set; }
        [DataMember()]
        public int SsoUserId { get; set; }
    }

}
