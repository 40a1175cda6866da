/*
 * Response adding no members of its own beyond what BaseResponse carries.
 */
using Dorlevel.Framework.SsoService.SsoContracts.Enums;
using System.Runtime.Serialization;

namespace Dorlevel.Framework.SsoService.SsoContracts.Response
{
    [DataContract]
    public class MapUserResponse:BaseResponse
    {
    }
}
