/*
 * Sends two arrays side by side as data members, one of module rights and one of program rights.
 * Each array can be null or empty independently.
 */
using System.Runtime.Serialization;
using System.ServiceModel;
using Dorlevel.Framework.SsoService.SsoContracts.DTO;

namespace Dorlevel.Framework.SsoService.SsoContracts.Request
{
    [DataContract()]
    public class SaveUserRightsRequest
    {
        [DataMember()]
        public ModulRightDTO[] ModulRightDTOs { get; set; }
        [DataMember()]
        public ProgramRightDTO[] ProgramRightDTOs { get; set; }
    }

}
