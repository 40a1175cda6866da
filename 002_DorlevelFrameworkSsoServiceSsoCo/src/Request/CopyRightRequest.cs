/*
 * Request pairing a source user id and source branch with a target user id and target branch, all
 * sent as data members.
 */
using System.Runtime.Serialization;

namespace Dorlevel.Framework.SsoService.SsoContracts.Request
{
    [DataContract]
    public class CopyRightRequest
    {
        [DataMember]
        public int SourceUserId { get; set; }
        [DataMember]
        public int TargetUserId { get; set; }
        [DataMember]
        public string SourceBranch { get; set; }
        [DataMember]
        public string TargetBranch { get; set; }

    }
}
