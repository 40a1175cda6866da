/*
 * Request carrying a new connection string for the application identified by AppId.
 */
using System.Runtime.Serialization;

namespace Dorlevel.Framework.SsoService.SsoContracts.Request
{
    [DataContract]
    public class ChangeAppConnectionStringRequest
    {
        [DataMember]
        public string ConnectionString { get; set; }
        [DataMember]
        public int AppId { get; set; }
    }
}
