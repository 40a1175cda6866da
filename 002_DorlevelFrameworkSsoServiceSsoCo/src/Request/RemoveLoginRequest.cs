/*
 * Identifies the login to remove by UId, application id and Pid, plus the SSO user id, spelled
 * SSOUserId here. All four are data members.
 */
using System.Runtime.Serialization;
using System.ServiceModel;



namespace Dorlevel.Framework.SsoService.SsoContracts.Request
{
    [DataContract()]
    public class RemoveLoginRequest
    {
        [DataMember()]
        public string UId { get; set; }

        [DataMember()]
        public int AppId { get; set; }

        [DataMember()]
        public int Pid { get; set; }

        [DataMember()]
        public int SSOUserId { get; set; }
    }

}
