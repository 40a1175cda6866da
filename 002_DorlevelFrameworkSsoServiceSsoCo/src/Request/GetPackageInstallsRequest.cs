/*
 * Asks for the installs of one package, given by its int PackageId.
 */
using System.Runtime.Serialization;
using System.ServiceModel;



namespace Dorlevel.Framework.SsoService.SsoContracts.Request
{
    [DataContract()]
    public class GetPackageInstallsRequest
    {
        [DataMember()]
        public int PackageId { get; set; }
    }

}
