/*
 * Response returning a user id together with an array of ValidationResultDTO entries that hold the
 * validation outcome.
 */
using Dorlevel.Framework.SsoService.SsoContracts.DTO;
using System.Runtime.Serialization;

namespace Dorlevel.Framework.SsoService.SsoContracts.Response
{
    [DataContract]
    public class SaveUserResponse : BaseResponse
    {
        [DataMember]
        public ValidationResultDTO[] ValidationResults { get; set; }

        [DataMember]
        public int UserId { get; set; }
    }
}
