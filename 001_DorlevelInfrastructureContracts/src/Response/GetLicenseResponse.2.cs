using Dorlevel.Infrastructure.Contracts.Entity;
using System.Runtime.Serialization;
using Newtonsoft.Json;

namespace Dorlevel.Infrastructure.Contracts.Response
{
    [DataContract(Name = "getLicenseFromNssResponse", Namespace = "http://schemas.example/License/Server")]
    public class GetLicenseResponse : BaseResponse
    {
        [DataMember(Name = "licensePackage")]
        public LicensePackage LicensePackage { get; set; }
    }
}
