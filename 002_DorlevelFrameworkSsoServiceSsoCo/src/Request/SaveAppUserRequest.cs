/*
 * Sends an array of SsoAppUserDTO records as AppUsers, so several users can be saved in one
 * request.
 */
using System.Runtime.Serialization;
using System.ServiceModel;
using Dorlevel.Framework.SsoService.SsoContracts.DTO;



namespace Dorlevel.Framework.SsoService.SsoContracts.Request
{
    [DataContract()]
    public class SaveAppUserRequest
    {
        [DataMember()]
        public SsoAppUserDTO[] AppUsers { get; set; }
    }

}
