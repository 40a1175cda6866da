/*
 * Response with no members beyond those inherited from BaseResponse.
 */
using System.Runtime.Serialization;

namespace Dorlevel.Framework.SsoService.SsoContracts.Response
{
    [DataContract]
    public class RemoveLoginResponse : BaseResponse
    {
    }
}
