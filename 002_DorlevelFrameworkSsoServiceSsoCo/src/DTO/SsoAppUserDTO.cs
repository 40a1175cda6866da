/*
 * Links a user to an application through id pairs, with the app name and a nested SsoUserDTO that
 * carries the user's full details.
 */
using System.Xml.Serialization;
using System.Runtime.Serialization;

namespace Dorlevel.Framework.SsoService.SsoContracts.DTO
{   
    /// <summary>
    /// SsoApp ile ilgili temel bilgiler.
    /// </summary>
    [DataContract]
    public class SsoAppUserDTO
    {
        [DataMember]
        public int Id { get; set; }

        [DataMember]
        public int AppId { get; set; }

        [DataMember]
        public int UserId { get; set; }

        [DataMember]
        public string AppName { get; set; }

        [DataMember]
        public SsoUserDTO SsoUserDto { get; set; }
    }
}
