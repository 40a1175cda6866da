/*
 * Request scoping a rights lookup by application id, company, branch code, user id and language
 * id, all sent as data members.
 */
using System.Runtime.Serialization;

namespace Dorlevel.Framework.SsoService.SsoContracts.Request
{
    [DataContract]
    public class GetModulProgramRightsRequest
    {
        [DataMember]
        public int AppId { get; set; }

        [DataMember]
        public string Company { get; set; }

        [DataMember]
        public string BranchCode { get; set; }

        [DataMember]
        public int DorlevelUserId { get; set; }

        [DataMember]
        public int LanguageId { get; set; }
    }
}
