/*
 * Response carrying module rights and program rights as two separate lists; the attributes use
 * fully qualified names because System.Runtime.Serialization is not imported here.
 */
using Dorlevel.Framework.SsoService.SsoContracts.DTO;
using System.Collections.Generic;

namespace Dorlevel.Framework.SsoService.SsoContracts.Response
{
    [System.Runtime.Serialization.DataContract]
    public class GetModulProgramRightsResponse : BaseResponse
    {
        [System.Runtime.Serialization.DataMember]
        public List<ModulRightDTO> ModulRights { get; set; }

        [System.Runtime.Serialization.DataMember]
        public List<ProgramRightDTO> ProgramRights { get; set; }
    }
}
