/*
 * Holds both a request, an array of KullanpDTO records, and its matching response, which extends
 * BaseResponse and adds one SsoUserDTO.
 */
using Dorlevel.Framework.SsoService.SsoContracts.DTO;
using System.Runtime.Serialization;

namespace Dorlevel.Framework.SsoService.SsoContracts.Request
{
    [DataContract]
    public class CreateAndMapUserRequest
    {
        [DataMember]
        public KullanpDTO[] KullanpDtos { get; set; }
    }

    [DataContract]
    public class CreateAndMapUserResponse:Response.BaseResponse{
        [DataMember]
        public SsoUserDTO SsoUserDTO { get; set; }
    }
}
