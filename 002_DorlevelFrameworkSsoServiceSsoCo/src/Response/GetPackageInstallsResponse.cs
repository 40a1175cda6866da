/*
 * Response returning package install records as an array of PackageInstallDTO.
 */
using Dorlevel.Framework.SsoService.SsoContracts.DTO;
using System.Runtime.Serialization;

namespace Dorlevel.Framework.SsoService.SsoContracts.Response
{
    [DataContract]
    public class GetPackageInstallsResponse : BaseResponse
    {
        [DataMember]
        public PackageInstallDTO[] Installs { get; set; }
    }
}
