/*
 * Filters logs by application id, company and branch code, with all three as data members.
 * BranchCode is a string here, matching LogDTO.
 */
using System.Runtime.Serialization;
using System.ServiceModel;
using Dorlevel.Framework.SsoService.SsoContracts.DTO;



namespace Dorlevel.Framework.SsoService.SsoContracts.Request
{
    [DataContract()]
    public class GetLogsRequest
    {
        [DataMember()]
        public int AppId { get; set; }

        [DataMember()]
        public string Company { get; set; }

        [DataMember()]
        public string BranchCode { get; set; }
        
    }

}
