/*
 * Pairs an application id and an optional sub-application id with a connection string. SubAppId is
 * nullable, so it can travel as null, while an unset AppId travels as 0.
 */
using System.Runtime.Serialization;

namespace Dorlevel.Framework.SsoService.SsoContracts.DTO
{
    [DataContract()]
    public class ConnectionInfoDTO
    {
        [DataMember()]
        public int AppId { get; set; }

        [DataMember()]
        public int? SubAppId { get; set; }
        
        [DataMember()]
        public string ConnectionString { get; set; }
    }
}
