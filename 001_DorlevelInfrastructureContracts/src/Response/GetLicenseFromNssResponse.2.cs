using System.Runtime.Serialization;
using Dorlevel.Infrastructure.Contracts;
using Dorlevel.Infrastructure.Contracts.Entity;
using Newtonsoft.Json;

namespace Dorlevel.Infrastructure.Contracts.Response
{
    [DataContract(Name = "getLicenseFromNssResponse", Namespace = "http://schemas.example/License/Server")]
    public sealed class GetLicenseFromNssResponse : BaseResponse
    {
        [DataMember(Name = "license")]
        public LicensePackage License { get; set; }
    }
}
