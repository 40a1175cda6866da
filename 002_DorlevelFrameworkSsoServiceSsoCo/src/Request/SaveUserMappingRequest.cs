/*
 * Sends an array of SsoAppUserDTO records as Mappings, which is the same element type
 * SaveAppUserRequest uses.
 */
using System.Runtime.Serialization;
using System.ServiceModel;
using Dorlevel.Framework.SsoService.SsoContracts.DTO;



namespace Dorlevel.Framework.SsoService.SsoContracts.Request
{
    [DataContract()]
    public class SaveUserMappingRequest
    {
        [DataMember()]
        public SsoAppUserDTO[] Mappings { get; set; }

    }

}
