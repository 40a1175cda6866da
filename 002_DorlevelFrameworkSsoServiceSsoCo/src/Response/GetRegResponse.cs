/*
 * Response returning two strings, Uname and Pword, on top of the BaseResponse members.
 */
using System.Runtime.Serialization;

namespace Dorlevel.Framework.SsoService.SsoContracts.Response
{
    [DataContract]
    public class GetRegResponse : BaseResponse
    {
        [DataMember]
        public string Uname { get; set; }
        [DataMember]
        public string Pword { get; set; }
    }
}
