/*
 * Identifies a login by UId, application id and Pid. It also carries a CPU usage reading as a
 * string and a RequestId string, all as data members.
 */
using System.Runtime.Serialization;
using System.ServiceModel;

namespace Dorlevel.Framework.SsoService.SsoContracts.Request
{
    [DataContract()]
    public class UpdateLastActivityRequest
    {
        [DataMember()]
        public string UId { get; set; }

        [DataMember()]
        public int AppId { get; set; }

        [DataMember()]
        public int Pid { get; set; }

        [DataMember()]
        public string CpuUsage { get; set; }

        [DataMember()]
        public string RequestId { get; set; }
    }

}
