/*
 * Names the package to upgrade by its int PackageId alone.
 */
using System.Runtime.Serialization;
using System.ServiceModel;

namespace Dorlevel.Framework.SsoService.SsoContracts.Request
{
    [DataContract()]
    public class UpgradeVersionRequest
    {
        [DataMember()]
        public int PackageId { get; set; }
    }

}
