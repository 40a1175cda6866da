/*
 * Request naming the application whose SSO log data is wanted.
 */
using System.Runtime.Serialization;

namespace Dorlevel.Framework.SsoService.SsoContracts.Request
{
    [DataContract]
    public class GetSSOLogDataRequest
    {
        [DataMember]
        public int AppId { get; set; }
    }
}
