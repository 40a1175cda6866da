/*
 * Names a package by its int id and carries the connection string to store for it.
 */
using System.Runtime.Serialization;
using System.ServiceModel;



namespace Dorlevel.Framework.SsoService.SsoContracts.Request
{
    [DataContract()]
    public class UpdateConnectionStringRequest
    {
        [DataMember()]
        public int PackageId { get; set; }

        [DataMember()]
        public string ConnectionString { get; set; }
    }

}
