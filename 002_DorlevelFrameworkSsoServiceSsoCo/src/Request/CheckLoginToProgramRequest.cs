/*
 * Request identifying a login by UId together with an application id and a Pid value, all
 * serialized as data members.
 */
using System.Runtime.Serialization;

namespace Dorlevel.Framework.SsoService.SsoContracts.Request
{
    [DataContract]
    public class CheckLoginToProgramRequest
    {
        [DataMember]
        public string UId { get; set; }
        [DataMember]
        public int AppId { get; set; }
        [DataMember]
        public int Pid { get; set; }
    }
}
