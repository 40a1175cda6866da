/*
 * Request that sets the Enabled flag for the user identified by UserId.
 */
using System.Runtime.Serialization;
namespace Dorlevel.Framework.SsoService.SsoContracts.Request
{
    [DataContract]
    public class ChangeUserStateRequest
    { 
        [DataMember]
        public int UserId { get; set; }

        [DataMember]
        public bool Enabled { get; set; }
    }
}
