/*
 * Identifies a user group within a company and branch by numeric id and code, with a description,
 * for data contract transfer.
 */
using System.Xml.Serialization;
using System.Runtime.Serialization;

namespace Dorlevel.Framework.SsoService.SsoContracts.DTO
{    
    /// <summary>
    /// SSO Kullanıcı Grubu DTO
    /// </summary>
    [DataContract]
    public class UserGroupDTO
    {        
        [DataMember]
        public string Company { get; set; }

        [DataMember]
        public string BranchCode { get; set; }

        [DataMember]
        public int Groupid { get; set; }

        [DataMember]
        public string GroupCode { get; set; }

        [DataMember]
        public string GroupDescription { get; set; }
    }
}
