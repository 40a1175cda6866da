/*
 * Response returning an array of KullanpDTO items together with the inherited result fields.
 */
using System.Runtime.Serialization;
using Dorlevel.Framework.SsoService.SsoContracts.DTO;

namespace Dorlevel.Framework.SsoService.SsoContracts.Response
{
    [DataContract]
    public class GetAppLocalUserResponse : BaseResponse
    {
        [DataMember]
        public KullanpDTO[] KullanpDtos { get; set; }
    }
}
