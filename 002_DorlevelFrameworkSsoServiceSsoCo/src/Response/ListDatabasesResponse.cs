/*
 * Response returning a Databases string array, declared as a public field.
 */
using System.Runtime.Serialization;

namespace Dorlevel.Framework.SsoService.SsoContracts.Response
{
    [DataContract]
    public class ListDatabasesResponse : BaseResponse
    {
        [DataMember]
        public string[] Databases;
    }
}
