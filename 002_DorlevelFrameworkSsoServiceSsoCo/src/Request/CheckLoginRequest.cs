/*
 * Identifies the login to check by its UId, application id and remote session name, all three sent
 * as data members.
 */
using System.Runtime.Serialization;
using System.ServiceModel;



namespace Dorlevel.Framework.SsoService.SsoContracts.Request
{
    [DataContract()]
    public class CheckLoginRequest
    {
        [DataMember()]
        public string UId { get; set; }

        [DataMember()]
        public int AppId { get; set; }

        [DataMember()]
        public string RemoteSessionName { get; set; }

    }

}
