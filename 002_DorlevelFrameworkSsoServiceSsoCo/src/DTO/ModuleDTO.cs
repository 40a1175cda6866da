/*
 * Carries a module's id, name, user count and free-text details across a data contract, with no
 * behavior of its own.
 */
using System.Xml.Serialization;
using System.Runtime.Serialization;

namespace Dorlevel.Framework.SsoService.SsoContracts.DTO
{   
    /// <summary>
    /// SSO Module DTO
    /// </summary>
    [DataContract]
    public class ModuleDTO
    {
        [DataMember]
        public int ModuleId { get; set; }

        [DataMember]
        public string ModuleName { get; set; }

        [DataMember]
        public int ModuleUserCount { get; set; }

        [DataMember]
        public string ModuleDetails { get; set; }
    }
}
